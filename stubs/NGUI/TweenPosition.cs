// Stands in for NGUI (TweenPosition): moves its object's local position from one point to another.
using UnityEngine;

public class TweenPosition : UITweener
{
	public Vector3 from;
	public Vector3 to;

	public Vector3 value
	{
		get { return transform.localPosition; }
		set { transform.localPosition = value; }
	}

	protected override void OnUpdate(float factor, bool isFinished)
	{
		value = from + (to - from) * factor;
	}

	public static TweenPosition Begin(GameObject go, float duration, Vector3 from, Vector3 to)
	{
		TweenPosition comp = Begin<TweenPosition>(go, duration);
		comp.from = from;
		comp.to = to;
		comp.value = duration <= 0f ? to : from;
		return comp;
	}
}
