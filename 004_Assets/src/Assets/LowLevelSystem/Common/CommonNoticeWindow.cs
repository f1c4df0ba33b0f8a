/*
 * Shows queued title and body notices one at a time in a single window, then destroys itself. Add
 * enqueues a notice and displays it only when the queue was empty. Each close click drops the
 * front notice and shows the next one, and when none remain, Close can message a stored target.
 * UiInit must run first, because it finds the labels that ShowNotice writes.
 */
using System.Collections.Generic;
using UnityEngine;

public class CommonNoticeWindow : MonoBehaviour
{
	public static CommonNoticeWindow instance = null;

	private UILabel m_lbTitle;
	private UILabel m_lbContents;
	private NoblessButton m_btnClose;

	private Queue<string[]> m_noticeQueue = new Queue<string[]>();

	private GameObject m_target;
	private string m_functionName;

	public void UiInit()
	{
		instance = this;

		m_lbTitle = transform.Find("Title").GetComponent<UILabel>();
		m_lbContents = transform.Find("Contents").GetComponent<UILabel>();
		m_btnClose = transform.Find("BtnClose").GetComponent<NoblessButton>();
		m_btnClose.setMethod(gameObject, "OnClickBtn", string.Empty, string.Empty);
	}

	public void Add(string title, string contents, GameObject target = null, string functionName = null)
	{
		m_noticeQueue.Enqueue(new string[] { title, contents });

		// Only a non-null target replaces the callback, so one registered earlier still fires,
		// once, after the last notice.
		if (target != null)
		{
			m_target = target;
			m_functionName = functionName;
		}

		if (m_noticeQueue.Count == 1)
			ShowNotice();
	}

	public void OnClickBtn()
	{
		if (m_noticeQueue.Count > 0)
			m_noticeQueue.Dequeue();

		if (m_noticeQueue.Count > 0)
		{
			ShowNotice();
			return;
		}

		Close();
	}

	private void ShowNotice()
	{
		string[] notice = m_noticeQueue.Peek();
		m_lbTitle.text = notice[0];
		m_lbContents.text = notice[1];
		gameObject.SetActive(true);
	}

	private void Close()
	{
		if (instance == this)
			instance = null;

		gameObject.SetActive(false);

		if (m_target != null && !string.IsNullOrEmpty(m_functionName))
			m_target.SendMessage(m_functionName, SendMessageOptions.DontRequireReceiver);

		Destroy(gameObject);
	}

	void OnDestroy()
	{
		if (instance == this)
			instance = null;
	}
}
