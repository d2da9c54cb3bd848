/// <summary>
/// event that tells to display text message with icon and button bar
/// </summary>
public class DisplayBannerNotification : ZGameEvent
{
    /// <summary>
    /// Banner text, with a callback for the banner's response.
    /// </summary>
    public string m_Msg;
    public UIBannerNotification.BannerNotificationCallback m_Callback;

	public DisplayBannerNotification( string sMsg, UIBannerNotification.BannerNotificationCallback callback)
	{
		m_Msg = sMsg;
        m_Callback = callback;
	}
}
