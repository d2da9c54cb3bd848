/// <summary>
/// The screen wipe shown for DisplayScreenWipe; only its callback type is needed here.
/// </summary>
public class UIScreenWipe
{
	/// <summary>
	/// Called when the wipe covers the screen and loading may proceed.
	/// </summary>
	public delegate void readyToLoadCallback();
}
