// Stands in for NGUI (NGUIText): measures text with the settings of the last label that called UpdateNGUIText.
using System.Text;
using UnityEngine;

public static class NGUIText
{
	public static int fontSize = 16;
	public static int spacingY;
	public static int lineWidth;

	public static Vector2 CalculatePrintedSize(string text)
	{
		if (string.IsNullOrEmpty(text))
			return Vector2.zero;
		string plain = StripSymbols(text);
		float maxWidth = 0f;
		float lineWidthNow = 0f;
		int lines = 1;
		for (int i = 0; i < plain.Length; i++)
		{
			char ch = plain[i];
			if (ch == '\n')
			{
				lines++;
				lineWidthNow = 0f;
				continue;
			}
			// This stub estimates width as half the font size for ASCII and the full size for
			// other characters, whereas NGUI measures each glyph of the label's font.
			float w = ch < 128 ? fontSize * 0.5f : fontSize;
			if (lineWidth > 0 && lineWidthNow > 0f && lineWidthNow + w > lineWidth)
			{
				lines++;
				lineWidthNow = 0f;
			}
			lineWidthNow += w;
			if (lineWidthNow > maxWidth)
				maxWidth = lineWidthNow;
		}
		return new Vector2(maxWidth, lines * fontSize + (lines - 1) * spacingY);
	}

	internal static int ParseSymbol(string text, int index)
	{
		if (index >= text.Length || text[index] != '[')
			return 0;
		int close = text.IndexOf(']', index);
		if (close < 0)
			return 0;
		string inner = text.Substring(index + 1, close - index - 1);
		if (inner == "-" || inner == "b" || inner == "/b" || inner == "i" || inner == "/i" || inner == "u" || inner == "/u" || inner == "s" || inner == "/s" || inner == "c" || inner == "/c" || inner == "sub" || inner == "/sub" || inner == "sup" || inner == "/sup" || inner == "/url" || inner.StartsWith("url="))
			return inner.Length + 2;
		if (inner.Length == 6 || inner.Length == 8)
		{
			for (int i = 0; i < inner.Length; i++)
			{
				if (System.Uri.IsHexDigit(inner[i]) == false)
					return 0;
			}
			return inner.Length + 2;
		}
		return 0;
	}

	internal static string StripSymbols(string text)
	{
		if (text == null || text.IndexOf('[') < 0)
			return text;
		StringBuilder sb = new StringBuilder(text.Length);
		for (int i = 0; i < text.Length; )
		{
			int skip = ParseSymbol(text, i);
			if (skip > 0)
			{
				i += skip;
				continue;
			}
			sb.Append(text[i]);
			i++;
		}
		return sb.ToString();
	}
}
