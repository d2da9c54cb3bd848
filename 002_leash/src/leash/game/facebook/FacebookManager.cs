using Facebook.Unity;
using leash.core.facebook;
using leash.core.logging;

namespace leash.game.facebook
{
  /// <summary>
  /// The Facebook subsystem that Game registers. Login goes to the Facebook SDK, and its answer
  /// is kept as LastLoginResponse and logged with where the login came from.
  /// </summary>
  public class FacebookManager : IFacebookManager
  {
    private static readonly string[] ms_ReadPermissions = { "public_profile", "user_friends" };

    private LogEmitter m_Log = new LogEmitter(LogGroups.Game, "FacebookManager");

    /// <summary>
    /// Null until the first login has answered.
    /// </summary>
    public FacebookResponse LastLoginResponse { get; private set; }

    public void Login(LoginLocation location)
    {
      FB.LogInWithReadPermissions(ms_ReadPermissions, (ILoginResult result) =>
      {
        LastLoginResponse = new FacebookResponse(result);
        m_Log.Info("Login", "from {0}: {1}", location, LastLoginResponse.Type);
      });
    }
  }
}
