/// <summary>
/// Event to remove FTUE from screen
/// </summary>
public class DismissFTUE : ZGameEvent
{
	/// <summary>
	/// Carries no data; receivers decide how to dismiss.
	/// </summary>
	public DismissFTUE( ) { }
}
