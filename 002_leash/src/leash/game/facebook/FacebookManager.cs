namespace leash.game.facebook
{
  /// <summary>
  /// The Facebook subsystem that Game registers.
  /// </summary>
  public class FacebookManager : IFacebookManager
  {
  }
}
