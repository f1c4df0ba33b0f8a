// Stands in for the Unity engine (Input, KeyCode, Handheld, SystemInfo): input state that the player program sets; device facts of this machine.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode
	{
		None = 0,
		Backspace = 8,
		Tab = 9,
		Return = 13,
		Escape = 27,
		Space = 32,
		Delete = 127,
		KeypadEnter = 271,
		UpArrow = 273,
		DownArrow = 274,
		RightArrow = 275,
		LeftArrow = 276,
		Home = 278,
		End = 279,
		Menu = 319,
		Mouse0 = 323,
		Mouse1 = 324,
		Mouse2 = 325
	}

	public static class Input
	{
		static HashSet<KeyCode> s_Held = new HashSet<KeyCode>();
		static HashSet<KeyCode> s_Down = new HashSet<KeyCode>();
		static HashSet<KeyCode> s_Up = new HashSet<KeyCode>();
		static HashSet<KeyCode> s_PendingDown = new HashSet<KeyCode>();
		static HashSet<KeyCode> s_PendingUp = new HashSet<KeyCode>();

		/// <summary>
		/// Unity reads mousePosition and touchCount from the device and does not let them be set;
		/// here the player program assigns them.
		/// </summary>
		public static Vector3 mousePosition { get; set; }
		public static int touchCount { get; set; }

		public static void PressKey(KeyCode key) { s_PendingDown.Add(key); }
		public static void ReleaseKey(KeyCode key) { s_PendingUp.Add(key); }

		internal static void BeginFrame()
		{
			s_Down.Clear();
			s_Up.Clear();
			foreach (KeyCode key in s_PendingDown)
			{
				s_Down.Add(key);
				s_Held.Add(key);
			}
			foreach (KeyCode key in s_PendingUp)
			{
				s_Up.Add(key);
				s_Held.Remove(key);
			}
			s_PendingDown.Clear();
			s_PendingUp.Clear();
		}

		public static bool GetKey(KeyCode key) { return s_Held.Contains(key) || s_Up.Contains(key) && s_Down.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return s_Up.Contains(key); }

		public static bool GetMouseButton(int button) { return GetKey(KeyCode.Mouse0 + button); }
		public static bool GetMouseButtonDown(int button) { return s_Down.Contains(KeyCode.Mouse0 + button); }
	}

	public static class Handheld
	{
		public static int vibrationCount { get; private set; }

		/// <summary>
		/// Unity vibrates the device; this stub only counts the calls in vibrationCount.
		/// </summary>
		public static void Vibrate() { vibrationCount++; }
	}

	public enum DeviceType
	{
		Unknown = 0,
		Handheld = 1,
		Console = 2,
		Desktop = 3
	}

	public static class SystemInfo
	{
		/// <summary>
		/// Always Desktop here, whatever the machine; Unity reports the actual device kind.
		/// </summary>
		public static DeviceType deviceType { get { return DeviceType.Desktop; } }
		public static string deviceModel { get { return Environment.OSVersion.Platform + " " + (Environment.Is64BitOperatingSystem ? "x64" : "x86"); } }
		public static string deviceUniqueIdentifier
		{
			get
			{
				string source = Environment.MachineName + "/" + Environment.UserName;
				using (System.Security.Cryptography.SHA1 sha = System.Security.Cryptography.SHA1.Create())
				{
					return BitConverter.ToString(sha.ComputeHash(System.Text.Encoding.UTF8.GetBytes(source))).Replace("-", "").ToLowerInvariant();
				}
			}
		}
	}
}
