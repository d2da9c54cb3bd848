/// <summary>
/// The banner shown for DisplayBannerNotification; only its callback type is needed here.
/// </summary>
public class UIBannerNotification
{
	/// <summary>
	/// Called when the banner is answered or dismissed.
	/// </summary>
	public delegate void BannerNotificationCallback();
}
