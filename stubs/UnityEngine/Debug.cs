// Stand-in for the Unity engine API (UnityEngine.Debug): log lines go to the console.
using System;

namespace UnityEngine
{
	/// <summary>
	/// Writes the message to the console (errors to standard error), with the context object's name when given.
	/// </summary>
	public static class Debug
	{
		public static void Log(object message) { Write(Console.Out, "", message, null); }
		public static void Log(object message, Object context) { Write(Console.Out, "", message, context); }
		public static void LogWarning(object message) { Write(Console.Out, "Warning: ", message, null); }
		public static void LogWarning(object message, Object context) { Write(Console.Out, "Warning: ", message, context); }
		public static void LogError(object message) { Write(Console.Error, "Error: ", message, null); }
		public static void LogError(object message, Object context) { Write(Console.Error, "Error: ", message, context); }

		private static void Write(System.IO.TextWriter writer, string prefix, object message, Object context)
		{
			writer.WriteLine(prefix + message + (ReferenceEquals(context, null) ? "" : " [" + context.name + "]"));
		}
	}
}
