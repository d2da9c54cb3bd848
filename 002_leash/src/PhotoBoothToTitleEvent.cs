/// <summary>
/// Raised when the photo booth hands back to the title screen.
/// </summary>
public class PhotoBoothToTitleEvent : ZGameEvent
{
}
