// Stands in for NGUI (UIButton): calls its onClick delegates when clicked; UIButton.Click(go) is how a driver clicks any object.
using System.Collections.Generic;
using UnityEngine;

public class UIButton : UIButtonColor
{
	public List<EventDelegate> onClick = new List<EventDelegate>();

	bool mIsEnabled = true;

	public bool isEnabled
	{
		// Reads its own flag; NGUI's UIButton is enabled only while it has an enabled collider, so
		// a button without one differs.
		get { return enabled && mIsEnabled; }
		set
		{
			mIsEnabled = value;
			Collider[] colliders = GetComponents<Collider>();
			for (int i = 0; i < colliders.Length; i++)
				colliders[i].enabled = value;
			SetState(value ? State.Normal : State.Disabled, false);
		}
	}

	void OnPress(bool isPressed)
	{
		if (isEnabled)
			SetState(isPressed ? State.Pressed : State.Normal, false);
	}

	void OnClick()
	{
		if (isEnabled)
			EventDelegate.Execute(onClick);
	}

	public static bool Click(GameObject go)
	{
		if (go == null || go.activeInHierarchy == false)
			return false;
		Collider[] colliders = go.GetComponents<Collider>();
		for (int i = 0; i < colliders.Length; i++)
		{
			if (colliders[i].enabled == false)
				return false;
		}
		UIButton[] buttons = go.GetComponents<UIButton>();
		for (int i = 0; i < buttons.Length; i++)
		{
			if (buttons[i].mIsEnabled == false)
				return false;
		}
		go.SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);
		go.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);
		go.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
		return true;
	}
}
