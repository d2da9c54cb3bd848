using leash.core.subsystems;
using UnityEngine;

namespace leash.game.ui
{
  public interface IUIGlobal : ISubsystem
  {
    /// <summary>
    /// The canvas the in-game HUD is drawn on.
    /// </summary>
    Canvas HUDCanvas { get; }
    /// <summary>
    /// Seconds a counter takes to spin up to its new value.
    /// </summary>
    float TotalCounterSpinTime { get; }
  }
}
