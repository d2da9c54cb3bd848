using leash.core.subsystems;
using System;

namespace leash.core.time
{
  /// <summary>
  /// Targets are absolute DateTime values, not delays relative to when the timer is added.
  /// </summary>
  interface ITimerManager : ISubsystem
  {
    /// <summary>
    /// Registers a callback to be called when target time elapses
    /// </summary>
    /// <param name="targetTime">real world time to wait for</param>
    /// <param name="callback">function to call when the target time elapses</param>
    void AddTimer(DateTime targetTime, Action<DateTime> callback);
  }
}
