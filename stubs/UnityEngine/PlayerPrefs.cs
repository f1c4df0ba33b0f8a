// Stands in for the Unity engine (PlayerPrefs): key/value settings kept in memory and saved to a file under Application.persistentDataPath.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static Dictionary<string, string> s_Values;

		static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); } }

		static Dictionary<string, string> Values
		{
			get
			{
				if (s_Values == null)
				{
					s_Values = new Dictionary<string, string>();
					if (File.Exists(FilePath))
					{
						try
						{
							s_Values = JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(FilePath)) ?? s_Values;
						}
						catch (JsonException)
						{
						}
					}
				}
				return s_Values;
			}
		}

		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue)
		{
			string value;
			int result;
			// Ints are kept as text, so a numeric value stored by SetString reads back through
			// GetInt here; Unity keeps the two types apart.
			return Values.TryGetValue(key, out value) && int.TryParse(value, out result) ? result : defaultValue;
		}
		public static void SetInt(string key, int value) { Values[key] = value.ToString(); }

		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue)
		{
			string value;
			return Values.TryGetValue(key, out value) ? value : defaultValue;
		}
		public static void SetString(string key, string value) { Values[key] = value; }

		public static void DeleteAll() { Values.Clear(); }

		internal static void Unload()
		{
			s_Values = null;
		}

		internal static void SaveIfLoaded()
		{
			if (s_Values != null) Save();
		}

		public static void Save()
		{
			Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
			File.WriteAllText(FilePath, JsonSerializer.Serialize(Values));
		}
	}
}
