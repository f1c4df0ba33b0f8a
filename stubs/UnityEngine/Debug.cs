// Stands in for the Unity engine (UnityEngine.Debug): log messages to the console.
using System;
using System.IO;

namespace UnityEngine
{
	public enum LogType
	{
		Error = 0,
		Assert = 1,
		Warning = 2,
		Log = 3,
		Exception = 4
	}

	public static class Debug
	{
		public static TextWriter logWriter = Console.Out;
		public static TextWriter errorWriter = Console.Error;


		static string Format(object message)
		{
			if (message == null) return "Null";
			Object unityObject = message as Object;
			if (!ReferenceEquals(unityObject, null) && unityObject == null) return "null";
			return message.ToString();
		}

		static void Write(LogType type, string text)
		{
			TextWriter writer = type == LogType.Log ? logWriter : errorWriter;
			if (writer != null)
			{
				string prefix = type == LogType.Log ? "" : type == LogType.Warning ? "Warning: " : type == LogType.Exception ? "Exception: " : "Error: ";
				writer.WriteLine(prefix + text);
				writer.Flush();
			}
		}

		public static void Log(object message) { Write(LogType.Log, Format(message)); }
		/// <summary>
		/// The context argument is ignored here, while Unity uses it to link the logged message to
		/// that object.
		/// </summary>
		public static void Log(object message, Object context) { Write(LogType.Log, Format(message)); }
		public static void LogFormat(string format, params object[] args) { Write(LogType.Log, string.Format(format, args)); }
		public static void LogWarning(object message) { Write(LogType.Warning, Format(message)); }
		public static void LogWarning(object message, Object context) { Write(LogType.Warning, Format(message)); }
		public static void LogError(object message) { Write(LogType.Error, Format(message)); }
		public static void LogError(object message, Object context) { Write(LogType.Error, Format(message)); }
		public static void LogException(Exception exception) { Write(LogType.Exception, exception == null ? "Null" : exception.ToString()); }
		public static void LogException(Exception exception, Object context) { LogException(exception); }
	}
}
