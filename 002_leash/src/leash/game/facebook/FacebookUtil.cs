using leash.core.facebook;
using leash.core.subsystems;

namespace leash.game.facebook
{
  /// <summary>
  /// Facebook calls for any screen, handed to the registered Facebook manager.
  /// </summary>
  public static class FacebookUtil
  {
    /// <summary>
    /// Does nothing when no Facebook manager is registered.
    /// </summary>
    public static void Login(LoginLocation location)
    {
      IFacebookManager manager = SubsystemContainerSingleton<GameSystems>.Get<IFacebookManager>();
      if (manager != null)
      {
        manager.Login(location);
      }
    }
  }
}
