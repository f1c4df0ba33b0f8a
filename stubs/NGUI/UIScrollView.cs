// Stands in for NGUI (UIScrollView): a scrolled area; keeps how far it is scrolled and moves its scroll bars with it.
using UnityEngine;

public class UIScrollView : MonoBehaviour
{
	public bool disableDragIfFits;
	public UIScrollBar horizontalScrollBar;
	public UIScrollBar verticalScrollBar;

	Vector2 mDragAmount;
	bool mPressed;

	/// <summary>
	/// Only stores the amounts; NGUI's SetDragAmount also moves the panel's clip offset and the
	/// content.
	/// </summary>
	public void SetDragAmount(float x, float y, bool updateScrollbars)
	{
		mDragAmount = new Vector2(Mathf.Clamp01(x), Mathf.Clamp01(y));
		if (updateScrollbars)
			UpdateScrollbars(false);
	}

	public void ResetPosition()
	{
		SetDragAmount(0f, 0f, true);
	}

	public void UpdateScrollbars(bool recalculateBounds)
	{
		if (recalculateBounds)
			InvalidateBounds();
		if (horizontalScrollBar != null)
			horizontalScrollBar.value = mDragAmount.x;
		if (verticalScrollBar != null)
			verticalScrollBar.value = mDragAmount.y;
	}

	public void InvalidateBounds()
	{
		mDragAmount = new Vector2(Mathf.Clamp01(mDragAmount.x), Mathf.Clamp01(mDragAmount.y));
	}

	public void Scroll(float delta)
	{
		if (enabled == false || mPressed)
			return;
		SetDragAmount(mDragAmount.x, mDragAmount.y - delta, true);
	}

	public void Press(bool pressed)
	{
		mPressed = pressed;
	}
}
