// Stands in for NGUI (UIBasicSprite): what sprites and textures share (flip, type, fill, gradient).
using UnityEngine;

public abstract class UIBasicSprite : UIWidget
{
	/// <summary>
	/// NGUI also has Tiled, Filled and Advanced.
	/// </summary>
	public enum Type
	{
		Simple,
		Sliced,
	}

	public enum Flip
	{
		Nothing,
		Horizontally,
		Vertically,
		Both,
	}

	public Type type = Type.Simple;
	public Flip flip = Flip.Nothing;
	public float fillAmount = 1f;
	public Color gradientTop = Color.white;
	public Color gradientBottom = new Color(0.7f, 0.7f, 0.7f);
}
