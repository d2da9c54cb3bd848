/*
 * Static logging helpers that write to the Unity console, to standard output, or to an in-game
 * event stream. Every method carries Conditional("DEBUGUTILS_ENABLED"), so where that symbol is
 * not defined the compiler removes the calls, including evaluation of their arguments. Assert and
 * Warning log only when their condition is false. LogInGame wraps the message in a
 * DebugInGameLogEvent and raises it through ZEventSystem for listeners to display.
 */
using System;
using System.Diagnostics;
using System.Text;
using UnityEngine;
using Debug = UnityEngine.Debug;

public static class DebugUtils
{
    /// <summary>
    /// Logs an error when the condition is false but does not throw or halt, so code after the call
    /// still runs.
    /// </summary>
    [Conditional("DEBUGUTILS_ENABLED")]
    public static void Assert(bool condition, string msg)
    {
        if (!condition)
        {
            Debug.LogError(msg);
        }
    }

    /// <summary>
    /// The context object is passed on to Unity, which highlights that object when the log entry is
    /// selected.
    /// </summary>
    [Conditional("DEBUGUTILS_ENABLED")]
    public static void Assert(bool condition, string msg, UnityEngine.Object obj)
    {
        if (!condition)
        {
            Debug.LogError(msg, obj);
        }
    }

    [Conditional("DEBUGUTILS_ENABLED")]
    public static void Warning(bool condition, string msg)
    {
        if (!condition)
        {
            Debug.LogWarning(msg);
        }
    }

    [Conditional("DEBUGUTILS_ENABLED")]
    public static void Warning(bool condition, string msg, UnityEngine.Object obj)
    {
        if (!condition)
        {
            Debug.LogWarning(msg, obj);
        }
    }

    [Conditional("DEBUGUTILS_ENABLED")]
    public static void Log(string msg)
    {
        Debug.Log(msg);
    }

    [Conditional("DEBUGUTILS_ENABLED")]
    public static void Log(string msg, UnityEngine.Object obj)
    {
        Debug.Log(msg, obj);
    }

    /// <summary>
    /// Writes through System.Console instead of Unity's logger. With bWithStack true, a second
    /// write adds the current stack trace.
    /// </summary>
    [Conditional("DEBUGUTILS_ENABLED")]
    public static void LogSimple(string msg, bool bWithStack = false)
    {
        System.Console.WriteLine(msg);
        if (bWithStack)
        {
            System.Console.WriteLine(Environment.StackTrace);
        }
    }

    [Conditional("DEBUGUTILS_ENABLED")]
    public static void LogText(bool bTimeStamp, string msg, string filePath, bool bLogToConsoleToo)
    {
        if (bLogToConsoleToo)
        {
        }
    }

    [Conditional("DEBUGUTILS_ENABLED")]
    public static void LogInGame(string msg)
    {
        ZEventSystem.Raise(new DebugInGameLogEvent(msg));
    }

    [Conditional("DEBUGUTILS_ENABLED")]
    public static void LogOperation(string header, string body, string color = "white")
    {
        StringBuilder builder = new StringBuilder();
        builder.Append("<color=");
        builder.Append(color);
        builder.Append(">");
        builder.Append(header);
        builder.Append(":</color> ");
        builder.Append(body);
    }
}

/// <summary>
/// Event payload carrying one message; text is set only by the constructor.
/// </summary>
public class DebugInGameLogEvent : ZGameEvent
{
    public DebugInGameLogEvent(string sText)
    {
        text = sText;
    }

    public string text { get; private set; }
}
