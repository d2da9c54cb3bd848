using UnityEngine;

namespace leash.core.logging
{
  /// <summary>
  /// Writes log lines through the engine's Debug log, tagged with a group and the owner's name, e.g.
  /// "[Game] PuzzleStateLogger.OnPuzzleMoveComplete: text".
  /// </summary>
  public class LogEmitter
  {
    private LogGroups m_Group;
    private string m_Name;

    public LogEmitter(LogGroups group, string name)
    {
      m_Group = group;
      m_Name = name;
    }

    /// <summary>
    /// fmt and args follow string.Format.
    /// </summary>
    public void Info(string method, string fmt, params object[] args)
    {
      Debug.Log(Format(method, fmt, args));
    }

    public void Error(string method, string fmt, params object[] args)
    {
      Debug.LogError(Format(method, fmt, args));
    }

    private string Format(string method, string fmt, object[] args)
    {
      return "[" + m_Group + "] " + m_Name + "." + method + ": " + string.Format(fmt, args);
    }
  }
}
