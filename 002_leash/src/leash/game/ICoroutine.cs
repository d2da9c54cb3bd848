namespace leash.game
{
  /// <summary>
  /// Handle of a coroutine started by an ICoroutineManager.
  /// </summary>
  public interface ICoroutine
  {
  }
}
