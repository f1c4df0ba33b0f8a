// Stands in for NGUI (UIToggle): an on/off switch, one of a group; calls its onChange delegates when its state changes, unless it changes while another toggle's delegates run.
using System.Collections.Generic;
using UnityEngine;

public class UIToggle : MonoBehaviour
{
	static List<UIToggle> list = new List<UIToggle>();
	static UIToggle current;

	public int group;
	public bool startsActive;
	public List<EventDelegate> onChange = new List<EventDelegate>();

	bool mIsActive;
	bool mWasSet;
	bool mStarted;

	public bool value
	{
		get { return mStarted || mWasSet ? mIsActive : startsActive; }
		set { Set(value); }
	}

	/// <summary>
	/// Joins on Awake and leaves on destroy, so disabled toggles stay in their group; NGUI's toggle
	/// joins on enable and leaves on disable.
	/// </summary>
	void Awake()
	{
		if (list.Contains(this) == false)
			list.Add(this);
	}

	void OnDestroy()
	{
		list.Remove(this);
	}

	void Start()
	{
		bool state = mWasSet ? mIsActive : startsActive;
		mIsActive = false;
		mStarted = true;
		if (state)
			Set(true);
	}

	public void OnClick()
	{
		if (enabled == false)
			return;
		if (group != 0 && mIsActive)
			return;
		Set(!mIsActive);
	}

	public void Set(bool state)
	{
		mWasSet = true;
		if (list.Contains(this) == false)
			list.Add(this);
		if (mIsActive == state)
			return;
		mIsActive = state;
		if (state && group != 0)
		{
			UIToggle[] others = list.ToArray();
			for (int i = 0; i < others.Length; i++)
			{
				UIToggle other = others[i];
				if (other != this && other != null && other.group == group && other.mIsActive)
					other.Set(false);
			}
		}
		if (mStarted == false || current != null)
			return;
		current = this;
		try
		{
			EventDelegate.Execute(onChange);
		}
		finally
		{
			current = null;
		}
	}
}
