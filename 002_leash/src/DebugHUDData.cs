/// <summary>
/// What the debug HUDs are given each time they update.
/// </summary>
public class DebugHUDData
{
}
