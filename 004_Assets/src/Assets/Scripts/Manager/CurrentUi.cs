/*
 * Holds lobby UI flags and lazily finds the scene's "UI Root" object and its camera. Both getters
 * re-run the search whenever a cached reference is missing, and Init runs it eagerly.
 */
using UnityEngine;

public class CurrentUi
{
	public NobDefine.LOBBY_RESERVATION_UI_TYPE reservationType = NobDefine.LOBBY_RESERVATION_UI_TYPE.NONE;

	public bool showReview = false;

	public bool showTutorialQuestButton = false;

	private GameObject m_uiRoot;

	private Camera m_uiCamera;

	public GameObject UIRoot
	{
		get
		{
			if (m_uiRoot == null)
				FindUI();
			return m_uiRoot;
		}
	}

	public Camera UICamera
	{
		get
		{
			if (m_uiRoot == null || m_uiCamera == null)
				FindUI();
			return m_uiCamera;
		}
	}

	public void Init()
	{
		reservationType = NobDefine.LOBBY_RESERVATION_UI_TYPE.NONE;
		FindUI();
	}

	private void FindUI()
	{
		m_uiRoot = GameObject.Find("UI Root");
		m_uiCamera = null;
		if (m_uiRoot == null)
			return;

		// A direct child named Camera is preferred. Otherwise the first Camera found anywhere
		// beneath the root is used, and the camera stays null if there is none.
		Transform camera = m_uiRoot.transform.Find("Camera");
		if (camera != null)
			m_uiCamera = camera.GetComponent<Camera>();
		if (m_uiCamera == null)
			m_uiCamera = m_uiRoot.GetComponentInChildren<Camera>();
	}
}
