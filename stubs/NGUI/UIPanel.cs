// Stands in for NGUI (UIPanel): groups widgets under one depth, alpha and clipping region.
using UnityEngine;

public class UIPanel : UIRect
{
	/// <summary>
	/// A plain field here; NGUI's depth setter also re-sorts the panels.
	/// </summary>
	public int depth;
	public Vector2 clipOffset;
	public Vector4 baseClipRegion;
	public Vector2 clipSoftness;
	public Texture2D clipTexture;

	float mAlpha = 1f;

	public override float alpha
	{
		get { return mAlpha; }
		set { mAlpha = Mathf.Clamp01(value); }
	}
}
