/// <summary>
/// Request to show the coin store; carries no data.
/// </summary>
public class ShowCoinStoreEvent : ZGameEvent
{
}
