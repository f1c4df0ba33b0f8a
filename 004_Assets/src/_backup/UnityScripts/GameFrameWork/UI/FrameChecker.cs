/*
 * Shows a frame-rate label: Update counts frames and, about once per real second, formats the
 * count and Time.timeScale into m_fps, which OnGUI draws. For example, 58 frames in the last
 * second at normal scale gives "FPS : 58(1.00)". The label rectangle is centred horizontally once
 * in Awake.
 */
using UnityEngine;

/// <summary>
/// Frame을 체크한다.
/// </summary>
public class FrameChecker : MonoBehaviour {

	#region 멤버 변수.

	private int m_nowFrame;
	private float m_lastCheckTime;
	private GUIStyle m_style;
	private Rect m_rc;
	private string m_fps = string.Empty;

	#endregion //멤버 변수.
		
	private void Awake()
	{
		m_style = new GUIStyle();
		m_style.fontSize = 30;
		m_style.normal.textColor = Color.white;
		m_rc = new Rect((Screen.width - 100f) / 2f, 20, 100, 100);
	}

	private void Update()
	{
		m_nowFrame ++;

		// The first Update only records the start time. After that, real time that ignores
		// timeScale decides when a second has passed.
		if(m_lastCheckTime <= 0)
			m_lastCheckTime = Time.realtimeSinceStartup;
		else if(Time.realtimeSinceStartup - m_lastCheckTime >= 1)
		{
			m_fps = Util.CombineString("FPS : ", m_nowFrame.ToString() ,"("	, Time.timeScale.ToString("N2"), ")");
			m_lastCheckTime = Time.realtimeSinceStartup;
			m_nowFrame = 0;
		}
	}

	
	private void OnGUI()
	{
		GUI.Label(m_rc, m_fps, m_style);
	}
}
