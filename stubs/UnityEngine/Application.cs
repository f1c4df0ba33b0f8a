// Stands in for the Unity engine (UnityEngine.Application): platform facts and quitting.
using System;
using System.IO;

namespace UnityEngine
{
	public enum RuntimePlatform
	{
		OSXEditor = 0,
		OSXPlayer = 1,
		WindowsPlayer = 2,
		WindowsEditor = 7,
		IPhonePlayer = 8,
		Android = 11,
		LinuxPlayer = 13,
		LinuxEditor = 16
	}

	public static class Application
	{
		internal static bool m_QuitCancelled;

		/// <summary>
		/// Unity reports the running platform in a read-only property; here it is a settable field
		/// that starts as LinuxPlayer.
		/// </summary>
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
		static string s_PersistentDataPath = Path.Combine(Path.GetTempPath(), "noblesse-player", "persistent");

		public static string dataPath = Path.Combine(Path.GetTempPath(), "noblesse-player", "Data");
		public static string persistentDataPath
		{
			get
			{
				Directory.CreateDirectory(s_PersistentDataPath);
				return s_PersistentDataPath;
			}
			set { s_PersistentDataPath = value; }
		}
		public static int targetFrameRate { get; set; } = -1;
		public static bool isPlaying { get { return true; } }

		public static void Quit() { Engine.RequestQuit(); }
		public static void CancelQuit() { m_QuitCancelled = true; }
		/// <summary>
		/// Unity opens the URL; this stub only logs it.
		/// </summary>
		public static void OpenURL(string url) { Debug.Log("Application.OpenURL: " + url); }

		public static void LoadLevel(string name) { SceneManagement.SceneManager.LoadScene(name); }
		public static void LoadLevel(int index) { SceneManagement.SceneManager.LoadScene(index); }
	}
}
