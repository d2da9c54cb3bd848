/// <summary>
/// Base of every event sent through ZEventSystem. Listeners are found by the event's own type, so
/// the name is only a label for logs.
/// </summary>
public class ZGameEvent
{
	public ZGameEvent()
	{
		name = GetType().Name;
	}

	public ZGameEvent(string sName)
	{
		name = sName;
	}

	public string name { get; private set; }
}
