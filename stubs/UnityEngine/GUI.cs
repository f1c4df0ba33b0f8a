// Stands in for the Unity engine (immediate-mode GUI: GUI, GUILayout, GUIStyle): nothing is drawn headless, so no button is ever pressed.
namespace UnityEngine
{
	/// <summary>
	/// Buttons always return false and labels, spacing and layout calls draw nothing; Unity draws
	/// them and reports clicks.
	/// </summary>
	public enum FontStyle
	{
		Normal = 0,
		Bold = 1,
		Italic = 2,
		BoldAndItalic = 3
	}

	public class GUIStyleState
	{
		public Color textColor { get; set; }
	}

	public class GUIStyle
	{
		public GUIStyle() { name = ""; }
		public GUIStyle(string styleName) { name = styleName; }

		public string name { get; set; }
		public int fontSize { get; set; }
		public FontStyle fontStyle { get; set; }
		public GUIStyleState normal { get; set; } = new GUIStyleState();
	}

	public static class GUI
	{
		public static bool Button(Rect position, string text) { return false; }
		public static bool Button(Rect position, string text, GUIStyle style) { return false; }
		public static void Label(Rect position, string text) { }
		public static void Label(Rect position, string text, GUIStyle style) { }
	}

	public static class GUILayout
	{
		public static bool Button(string text) { return false; }
		public static void Label(string text) { }
		public static void Space(float pixels) { }
		public static void BeginHorizontal() { }
		public static void EndHorizontal() { }
	}
}
