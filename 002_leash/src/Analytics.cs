using leash.core.logging;

/// <summary>
/// The game's analytics calls. Each event is recorded by writing it, with its values, to the log.
/// </summary>
public static class Analytics
{
	static LogEmitter ms_oLog = new LogEmitter(LogGroups.Game, "Analytics");

	/// <summary>
	/// A system operations event; any of the three names may be null.
	/// </summary>
	public static void SysOps( string sCategory, string sSubCategory, string sEvent, SOList oList )
	{
		ms_oLog.Info("SysOps", "{0}/{1}/{2} {3}", sCategory, sSubCategory, sEvent, oList);
	}
}
