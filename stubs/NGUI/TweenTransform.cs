// Stands in for NGUI (TweenTransform): moves its object from the place of one transform to that of another.
using UnityEngine;

public class TweenTransform : UITweener
{
	public Transform from;
	public Transform to;

	/// <summary>
	/// Rotation is not tweened here, unlike NGUI.
	/// </summary>
	protected override void OnUpdate(float factor, bool isFinished)
	{
		if (from == null || to == null)
			return;
		transform.position = from.position + (to.position - from.position) * factor;
		transform.localScale = from.localScale + (to.localScale - from.localScale) * factor;
	}
}
