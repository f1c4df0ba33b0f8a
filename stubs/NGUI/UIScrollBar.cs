// Stands in for NGUI (UIScrollBar): a scroll bar whose value (0..1) follows its scroll view.
using UnityEngine;

public class UIScrollBar : MonoBehaviour
{
	float mValue;

	public float value
	{
		get { return mValue; }
		set { mValue = Mathf.Clamp01(value); }
	}
}
