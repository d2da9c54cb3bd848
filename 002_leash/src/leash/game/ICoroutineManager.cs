/*
 * Subsystem contract: start a coroutine from an enumerator, stop it by handle.
 */
using System.Collections;
using leash.core.subsystems;

namespace leash.game
{
  public interface ICoroutineManager : ISubsystem
  {
    ICoroutine StartCoroutine(IEnumerator coro);
    void StopCoroutine(ICoroutine coro);
  }
}
