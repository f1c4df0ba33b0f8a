/*
 * Builds a lazily created object that survives scene loads and shows a two-button popup and a
 * timed toast. sharedInstance creates the object, its labels and its buttons on the first call.
 * ShowPopup fills the texts and stores callbacks. A button click hides the popup, clears both
 * stored callbacks, then runs the one for the clicked button. A toast hides itself after two
 * seconds, and each new toast restarts the timer.
 */
using System;
using UnityEngine;

public class NativeManager : MonoBehaviour
{
	private static NativeManager ms_instance = null;

	private GameObject m_popup;
	private UILabel m_lbTitle;
	private UILabel m_lbMessage;
	private NoblessButton m_btnFirst;
	private UILabel m_lbFirst;
	private NoblessButton m_btnSecond;
	private UILabel m_lbSecond;

	private GameObject m_toast;
	private UILabel m_lbToast;

	private Action m_onFirst;
	private Action m_onSecond;

	private const float TOAST_TIME = 2f;

	public static NativeManager sharedInstance()
	{
		if (ms_instance == null)
		{
			GameObject obj = new GameObject("NativeManager");
			DontDestroyOnLoad(obj);
			ms_instance = obj.AddComponent<NativeManager>();
			ms_instance.CreateUI();
		}
		return ms_instance;
	}

	private void CreateUI()
	{
		m_popup = CreateChild(transform, "NativePopup");
		m_lbTitle = CreateChild(m_popup.transform, "Title").AddComponent<UILabel>();
		m_lbMessage = CreateChild(m_popup.transform, "Message").AddComponent<UILabel>();
		m_btnFirst = CreateButton(m_popup.transform, "BtnFirst", "OnClickFirst", out m_lbFirst);
		m_btnSecond = CreateButton(m_popup.transform, "BtnSecond", "OnClickSecond", out m_lbSecond);
		m_popup.SetActive(false);

		m_toast = CreateChild(transform, "NativeToast");
		m_lbToast = m_toast.AddComponent<UILabel>();
		m_toast.SetActive(false);
	}

	private GameObject CreateChild(Transform parent, string name)
	{
		GameObject obj = new GameObject(name);
		obj.transform.parent = parent;
		return obj;
	}

	private NoblessButton CreateButton(Transform parent, string name, string functionName, out UILabel label)
	{
		GameObject obj = CreateChild(parent, name);
		label = CreateChild(obj.transform, "Label").AddComponent<UILabel>();
		NoblessButton button = obj.AddComponent<NoblessButton>();
		// Buttons call back by method name on this object, so renaming OnClickFirst or
		// OnClickSecond breaks the link.
		button.setMethod(gameObject, functionName, string.Empty, string.Empty);
		return button;
	}

	public void ShowPopup(string title, string message, Action onConfirm = null)
	{
		// Uses the text for key DefaultLocal_34 as the single button's label. The second button is
		// hidden because no second label is passed.
		ShowPopup(title, message, LanguageManager.GetText("DefaultLocal_34"), onConfirm, null, null);
	}

	public void ShowPopup(string title, string message, string firstButton, Action onFirst, string secondButton = null, Action onSecond = null)
	{
		Debuger.Log(Util.CombineString("[Popup] ", title, " : ", message));

		// A new popup overwrites the callbacks of one still showing, so its buttons then run the
		// new actions.
		m_onFirst = onFirst;
		m_onSecond = onSecond;

		m_lbTitle.text = title;
		m_lbMessage.text = message;
		m_lbFirst.text = firstButton;
		m_lbSecond.text = secondButton;
		// Passing null for secondButton hides the second button, giving a one-button popup.
		m_btnSecond.gameObject.SetActive(secondButton != null);

		m_popup.SetActive(true);
	}

	public void ShowToast(string message)
	{
		Debuger.Log("[Toast] " + message);

		m_lbToast.text = message;
		m_toast.SetActive(true);
		CancelInvoke("HideToast");
		Invoke("HideToast", TOAST_TIME);
	}

	private void HideToast()
	{
		m_toast.SetActive(false);
	}

	private void OnClickFirst()
	{
		OnClickButton(m_onFirst);
	}

	private void OnClickSecond()
	{
		OnClickButton(m_onSecond);
	}

	private void OnClickButton(Action action)
	{
		m_popup.SetActive(false);
		// Callbacks are cleared before the action runs, so an action that opens another popup
		// keeps that popup's new callbacks.
		m_onFirst = null;
		m_onSecond = null;

		if (action != null)
			action();
	}
}
