/// <summary>
/// Raised when the title screen hands over to the photo booth.
/// </summary>
public class TitleToPhotoBoothEvent : ZGameEvent
{
}
