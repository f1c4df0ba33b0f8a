/*
 * Thin static wrapper over PlayerPrefs that adds bool and long storage.
 */
using UnityEngine;

public static class BetterPlayerPrefs
{
	public static int GetInt(string key, int defaultValue = 0)
	{
		return PlayerPrefs.GetInt(key, defaultValue);
	}

	public static void SetInt(string key, int value)
	{
		PlayerPrefs.SetInt(key, value);
	}

	public static string GetString(string key, string defaultValue = "")
	{
		return PlayerPrefs.GetString(key, defaultValue);
	}

	public static void SetString(string key, string value)
	{
		PlayerPrefs.SetString(key, value);
	}

	public static bool GetBool(string key, bool defaultValue = false)
	{
		// Bools are stored as int 1 or 0, and any nonzero value reads as true.
		return PlayerPrefs.GetInt(key, defaultValue ? 1 : 0) != 0;
	}

	public static void SetBool(string key, bool value)
	{
		PlayerPrefs.SetInt(key, value ? 1 : 0);
	}

	public static long GetLong(string key, long defaultValue = 0)
	{
		long value;
		// Longs are stored as strings; a missing or unparsable value returns defaultValue.
		if (long.TryParse(PlayerPrefs.GetString(key, string.Empty), out value))
			return value;
		return defaultValue;
	}

	public static void SetLong(string key, long value)
	{
		PlayerPrefs.SetString(key, value.ToString());
	}

	public static void DeleteAll()
	{
		PlayerPrefs.DeleteAll();
	}

	public static void Flush()
	{
		// PlayerPrefs.Save writes pending changes to disk.
		PlayerPrefs.Save();
	}
}
