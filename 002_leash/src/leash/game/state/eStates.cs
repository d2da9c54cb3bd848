namespace leash.game.state
{
  public enum eStates
  {
    // leave none at value -1 all others are consecutive without missing ints
    none = -1,
    performancetest = 0,
    title,
    intro,
    /// <summary>
    /// Unused members hold their slots so later states keep their integer values.
    /// </summary>
    unused,
    unused2,
    map,
    puzzle,
    unused5,
    chefshop,
    FacebookFriends,
    login,
    newfriendintro,
    Sync,
    friends_stats_screen,
    unused3,
    unused4,
    debug,
    restarttransition,
    OrangeThroneMap,
  }
}
