// Stands in for NGUI (UIWidget): a drawn rectangle with colour, size, depth and pivot.
using UnityEngine;

public class UIWidget : UIRect
{
	/// <summary>
	/// This stub has only three pivots, while NGUI's UIWidget.Pivot has nine, from TopLeft to
	/// BottomRight.
	/// </summary>
	public enum Pivot
	{
		Left,
		Center,
		Right,
	}

	public delegate void OnRenderCallback(Material mat);

	public Color color = Color.white;
	public Pivot pivot = Pivot.Center;
	public int depth;
	public int width = 100;
	public int height = 100;
	public OnRenderCallback onRender;

	Material mMaterial;

	public override float alpha
	{
		get { return color.a; }
		set { color.a = value; }
	}

	public Vector2 localSize
	{
		get { return new Vector2(width, height); }
	}

	public virtual Material material
	{
		get
		{
			if (mMaterial == null)
				mMaterial = new Material(Shader.Find("Unlit/Transparent Colored"));
			return mMaterial;
		}
		set { mMaterial = value; }
	}

	public virtual void MakePixelPerfect()
	{
		Transform t = transform;
		Vector3 pos = t.localPosition;
		t.localPosition = new Vector3(Mathf.Round(pos.x), Mathf.Round(pos.y), Mathf.Round(pos.z));
		Vector3 scale = t.localScale;
		t.localScale = new Vector3(scale.x < 0f ? -1f : 1f, scale.y < 0f ? -1f : 1f, 1f);
	}

	protected virtual void LateUpdate()
	{
		if (onRender != null)
			onRender(material);
	}
}
