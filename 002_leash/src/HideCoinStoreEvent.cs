/// <summary>
/// Payload-free event; listeners act on its type, nothing else is carried.
/// </summary>
public class HideCoinStoreEvent : ZGameEvent
{
    public HideCoinStoreEvent() { }
}
