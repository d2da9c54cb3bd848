using System.Collections.Generic;

namespace leash.game.sound
{
  /// <summary>
  /// The game's audio subsystem. There is no sound device, so it keeps the names of the sound
  /// effects playing, in the order they started.
  /// </summary>
  public class AudioManager : IAudioManager
  {
    private List<string> m_Playing = new List<string>();

    public IList<string> playing { get { return m_Playing.AsReadOnly(); } }

    public void PlaySFX(string name, SFXFlags flags)
    {
      m_Playing.Add(name);
    }

    /// <summary>
    /// Stops one playing instance of the sound; the fade ends at once.
    /// </summary>
    public void StopSFX(string name, float fadeTime)
    {
      m_Playing.Remove(name);
    }
  }
}
