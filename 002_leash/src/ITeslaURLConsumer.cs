/// <summary>
/// Receiver for a URL lookup: it gets either a URL string to open or an error notice.
/// </summary>
public interface ITeslaURLConsumer
{
    void OnErrorGettingURL();
    void OpenURL(string sURL);
}
