using leash.core.subsystems;

namespace leash.game.facebook
{
  /// <summary>
  /// The game's Facebook subsystem.
  /// </summary>
  public interface IFacebookManager : ISubsystem
  {
  }
}
