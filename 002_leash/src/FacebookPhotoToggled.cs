/// <summary>
/// Event with no payload; subscribers react to its type alone.
/// </summary>
public class FacebookPhotoToggled : ZGameEvent
{
}
