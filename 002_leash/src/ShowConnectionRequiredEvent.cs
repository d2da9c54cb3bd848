/// <summary>
/// Parameterless event carrying no data; its type is the whole message.
/// </summary>
public class ShowConnectionRequiredEvent : ZGameEvent
{
    public ShowConnectionRequiredEvent() { }
}
