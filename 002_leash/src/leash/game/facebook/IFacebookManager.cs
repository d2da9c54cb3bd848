using leash.core.facebook;
using leash.core.subsystems;

namespace leash.game.facebook
{
  /// <summary>
  /// The game's Facebook subsystem.
  /// </summary>
  public interface IFacebookManager : ISubsystem
  {
    /// <summary>
    /// Starts a Facebook login; location tells where in the game it was asked for.
    /// </summary>
    void Login(LoginLocation location);
  }
}
