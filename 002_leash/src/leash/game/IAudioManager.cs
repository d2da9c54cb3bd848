using leash.core.subsystems;

namespace leash.game
{
  public interface IAudioManager : ISubsystem
  {
    void PlaySFX(string name, SFXFlags flags);
    /// <summary>
    /// fadeTime is in seconds; zero stops at once.
    /// </summary>
    void StopSFX(string name, float fadeTime);
  }

  [System.Flags]
  public enum SFXFlags
  {
    None = 0,
  }
}
