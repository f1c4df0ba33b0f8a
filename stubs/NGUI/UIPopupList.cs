// Stands in for NGUI (UIPopupList): a drop-down list of strings with the chosen one as its value; calls its onChange delegates when a value is set.
using System.Collections.Generic;
using UnityEngine;

public class UIPopupList : MonoBehaviour
{
	public List<string> items = new List<string>();
	public string highlightSprite;
	public List<EventDelegate> onChange = new List<EventDelegate>();

	string mValue;

	public string value
	{
		get
		{
			if (mValue == null && items.Count > 0)
				return items[0];
			return mValue;
		}
		set
		{
			mValue = value;
			EventDelegate.Execute(onChange);
		}
	}
}
