/// <summary>
/// Generic callback that receives the value a debug menu entry changed to.
/// </summary>
public delegate void DebugMenuDelegate<T>(T newValue);

public interface IDebugHUD
{
    /// <summary>
    /// Human readable description of the HUD.
    /// </summary>
    string Name { get; }
    
    /// <summary>
    /// Called after the number of FPS ticks in TicksBetweenUpdates has passed, not every frame.
    /// </summary>
    void UpdateHUD(DebugHUDData data);
    void OnHUDEnabled();
    void OnHUDDisabled();

    /// <summary>
    /// The number of FPS ticks between hud updates.
    /// </summary>
    int TicksBetweenUpdates { get; }
}
