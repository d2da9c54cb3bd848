namespace leash.game
{
  /// <summary>
  /// Device quality levels, lowest first, so that a lower quality compares less than a higher one.
  /// </summary>
  public enum eQuality
  {
    low,
    normal,
  }
}
