using UnityEngine;

public static class Debuger
{
	public static void Log(object message)
	{
		Debug.Log(message);
	}

	/// <summary>
	/// Object is UnityEngine.Object here, since System is not imported; Unity highlights the
	/// context object when the entry is selected.
	/// </summary>
	public static void Log(object message, Object context)
	{
		Debug.Log(message, context);
	}

	public static void LogWarning(object message)
	{
		Debug.LogWarning(message);
	}

	public static void LogError(object message)
	{
		Debug.LogError(message);
	}

	public static void FixMe(object message)
	{
		Debug.LogWarning("FixMe : " + message);
	}

	public static void FixMe(object message, Object context)
	{
		Debug.LogWarning("FixMe : " + message, context);
	}
}
