// Stands in for NGUI (UIButtonColor): the state (normal, pressed, disabled) of a button and the colour it gives the widget it tints.
using UnityEngine;

public class UIButtonColor : MonoBehaviour
{
	public enum State
	{
		Normal,
		Pressed,
		Disabled,
	}

	public GameObject tweenTarget;

	protected State mState = State.Normal;
	UIWidget mWidget;
	Color mDefaultColor;

	void Awake()
	{
		if (tweenTarget == null)
			tweenTarget = gameObject;
	}

	public virtual void SetState(State state, bool instant)
	{
		mState = state;
		UpdateColor(instant);
	}

	public void UpdateColor(bool instant)
	{
		if (tweenTarget == null)
			return;
		UIWidget widget = tweenTarget.GetComponent<UIWidget>();
		if (widget == null)
			return;
		if (widget != mWidget)
		{
			mWidget = widget;
			mDefaultColor = widget.color;
		}
		Color color = mDefaultColor;
		if (mState == State.Pressed)
			color = new Color(mDefaultColor.r * 0.7f, mDefaultColor.g * 0.7f, mDefaultColor.b * 0.7f, mDefaultColor.a);
		else if (mState == State.Disabled)
			color = new Color(0.5f, 0.5f, 0.5f, mDefaultColor.a);
		widget.color = color;
	}
}
