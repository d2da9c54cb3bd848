namespace leash.core.subsystems
{
  /// <summary>
  /// Names the container of the game's own subsystems: SubsystemContainerSingleton&lt;GameSystems&gt;.
  /// </summary>
  public class GameSystems
  {
  }
}
