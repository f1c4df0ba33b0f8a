// Stands in for NGUI (UIRect): the base of widgets and panels, holding the alpha that tweens fade.
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
	public abstract float alpha { get; set; }

	public UIRect parent
	{
		get
		{
			for (Transform t = transform.parent; t != null; t = t.parent)
			{
				UIRect rect = t.GetComponent<UIRect>();
				if (rect != null)
					return rect;
			}
			return null;
		}
	}

	/// <summary>
	/// Empty here; NGUI updates the rect's anchors.
	/// </summary>
	public virtual void UpdateAnchors()
	{
	}
}
