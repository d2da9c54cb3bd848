namespace leash.game.progress
{
  /// <summary>
  /// A chapter as the game runs it.
  /// </summary>
  public class ChapterRuntime
  {
  }
}
