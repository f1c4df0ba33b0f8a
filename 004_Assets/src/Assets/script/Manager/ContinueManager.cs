/*
 * Tracks a run of repeated plays capped at 99 and shows the count on a label that is created on
 * first use. AddPlayCount refreshes the label text, and EndContinue resets the flags and count and
 * hides the label.
 */
using UnityEngine;

public class ContinueManager : Singleton<ContinueManager>
{
	private const int MAX_PLAY_COUNT = 99;

	public bool IsContinue = false;

	public bool EndLose = true;

	public bool EndMaxLevel = false;

	public bool EndVibrate = false;

	public bool UseFriend = false;

	public NobDefine.Buff_Flag BuffFlag;

	private int m_playCount = 0;

	private GameObject m_continueUI;
	private UILabel m_lbPlayCount;

	public void AddPlayCount()
	{
		m_playCount++;
		UpdateContinueUI(false);
	}

	public bool MaxPlayCount()
	{
		return m_playCount >= MAX_PLAY_COUNT;
	}

	public void EndContinue(bool isFinishPlay = false)
	{
		// Vibrates only when a finished run ends an active continue with EndVibrate set.
		if (isFinishPlay && IsContinue && EndVibrate)
			Handheld.Vibrate();

		IsContinue = false;
		UseFriend = false;
		m_playCount = 0;
		SetActiveContinueUI(false, false);
	}

	public void SetActiveContinueUI(bool isActive, bool isResult)
	{
		if (m_continueUI == null)
		{
			m_continueUI = new GameObject("ContinueUI");
			m_continueUI.transform.parent = transform;
			m_lbPlayCount = m_continueUI.AddComponent<UILabel>();
		}

		UpdateContinueUI(isResult);
		m_continueUI.SetActive(isActive);
	}

	private void UpdateContinueUI(bool isResult)
	{
		// Until SetActiveContinueUI has created the label, count changes are not shown anywhere.
		if (m_lbPlayCount == null)
			return;

		// The result view wraps the count in brackets, for example [3/99] instead of 3/99.
		m_lbPlayCount.text = string.Format(isResult ? "[{0}/{1}]" : "{0}/{1}", m_playCount, MAX_PLAY_COUNT);
	}
}
