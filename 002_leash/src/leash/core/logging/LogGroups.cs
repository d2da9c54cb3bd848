namespace leash.core.logging
{
  /// <summary>
  /// The part of the game a log line comes from.
  /// </summary>
  public enum LogGroups
  {
    Game,
    UI,
  }
}
