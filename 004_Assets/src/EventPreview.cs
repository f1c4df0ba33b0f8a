/*
 * Shows one chat message in a label and fades its background in. Init registers the component with
 * ChattingManager and caches the label and tween that ShowMsg uses, so Init must run first.
 */
using UnityEngine;

public class EventPreview : MonoBehaviour
{
	Transform m_transform;
	UILabel lb_chatMsg;
	TweenAlpha m_tweenAlpha;

	public EventPreview()
	{
	}

	public void Init()
	{
		Singleton<ChattingManager>.Instance.eventPreview = this;

		m_transform = transform;
		lb_chatMsg = m_transform.Find("Background/Label").GetComponent<UILabel>();
		m_tweenAlpha = m_transform.Find("Background").GetComponent<TweenAlpha>();

		NGUITools.SetActive(m_transform.gameObject, false);
		ShowMsg(string.Empty);
	}

	public void ShowMsg(string msg)
	{
		NGUITools.SetActive(m_transform.gameObject, true);

		lb_chatMsg.text = msg;

		// Rewinds the tween to its first value so every message starts the fade from the
		// beginning.
		m_tweenAlpha.ResetToBeginning();
		m_tweenAlpha.PlayForward();
		m_tweenAlpha.PlayReverse();
	}
}
