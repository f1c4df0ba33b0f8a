// Stands in for NGUI (UIInput): a text field that keeps its value, shows it on its label and calls onSubmit; UIInput.Type(go, text) is how a driver types.
using System.Collections.Generic;
using UnityEngine;

public class UIInput : MonoBehaviour
{
	public List<EventDelegate> onSubmit = new List<EventDelegate>();

	string mValue = "";
	string mDefaultText;

	public string value
	{
		get { return mValue; }
		set
		{
			mValue = value ?? "";
			UpdateLabel();
		}
	}

	public string defaultText
	{
		get { return mDefaultText ?? ""; }
		set
		{
			mDefaultText = value;
			UpdateLabel();
		}
	}

	void Start()
	{
		UILabel label = GetComponentInChildren<UILabel>();
		if (mDefaultText == null && label != null && mValue.Length == 0)
			mDefaultText = label.text;
		UpdateLabel();
	}

	void UpdateLabel()
	{
		UILabel label = GetComponentInChildren<UILabel>();
		if (label != null)
			label.text = mValue.Length > 0 ? mValue : defaultText;
	}

	/// <summary>
	/// Leaves UIInput.current unset; NGUI sets it while onSubmit runs.
	/// </summary>
	void Submit()
	{
		if (enabled)
			EventDelegate.Execute(onSubmit);
	}

	public static bool Type(GameObject go, string text)
	{
		if (go == null || go.activeInHierarchy == false)
			return false;
		UIInput input = go.GetComponent<UIInput>();
		if (input == null)
			input = go.GetComponentInChildren<UIInput>();
		if (input == null)
			return false;
		input.value = text;
		input.Submit();
		return true;
	}
}
