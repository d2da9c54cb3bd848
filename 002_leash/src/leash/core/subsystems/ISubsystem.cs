namespace leash.core.subsystems
{
  /// <summary>
  /// A service of the game that scripts fetch through SubsystemContainerSingleton by its interface.
  /// </summary>
  public interface ISubsystem
  {
  }
}
