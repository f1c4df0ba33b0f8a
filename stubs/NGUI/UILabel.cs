// Stands in for NGUI (UILabel): a widget that keeps and shows a text.
using UnityEngine;

public class UILabel : UIWidget
{
	public enum Effect
	{
		None,
		Outline,
	}

	public int fontSize = 16;
	public int spacingY;
	public Color gradientTop = Color.white;
	public Color gradientBottom = new Color(0.7f, 0.7f, 0.7f);
	public Effect effectStyle = Effect.None;
	public Color effectColor = Color.black;

	string mText = "";

	public string text
	{
		get { return mText; }
		set { mText = value ?? ""; }
	}

	public Vector2 printedSize
	{
		get
		{
			UpdateNGUIText();
			return NGUIText.CalculatePrintedSize(mText);
		}
	}

	/// <summary>
	/// Sets only size, spacing and width; NGUI's version also passes font, style, alignment and
	/// more to NGUIText.
	/// </summary>
	public void UpdateNGUIText()
	{
		NGUIText.fontSize = fontSize;
		NGUIText.spacingY = spacingY;
		NGUIText.lineWidth = width;
	}

	public void AssumeNaturalSize()
	{
		UpdateNGUIText();
		NGUIText.lineWidth = 0;
		Vector2 size = NGUIText.CalculatePrintedSize(mText);
		width = Mathf.Max(2, Mathf.CeilToInt(size.x));
		height = Mathf.Max(2, Mathf.CeilToInt(size.y));
	}
}
