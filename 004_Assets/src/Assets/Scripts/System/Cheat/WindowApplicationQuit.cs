/*
 * Builds a quit confirmation popup from a prefab, parented under the current UI camera, the first
 * time any entry point needs it. OpenWindow shows the popup. Its Exit and Cancel buttons call
 * ApplicationExit and ApplicationCancel, which hide it and then either leave the game or cancel
 * the pending quit.
 */
using UnityEngine;

public class WindowApplicationQuit : Singleton<WindowApplicationQuit>
{
	public UnityEngine.GameObject	m_ApplicationQuit = null;
	private NoblessButton   ExitButton = null;
	private NoblessButton   CancelButton = null;

	public override void Init()
	{
		if (null == m_ApplicationQuit)
		{
			LoadWindow();
		}
	}

	private void ApplicationExit()
	{
		if(null == m_ApplicationQuit)
		{
			LoadWindow();
		}
		
		NGUITools.SetActive(m_ApplicationQuit, false);
		WorldData.ExitGame();
	}
	
	public void ApplicationCancel()
	{
		if(null == m_ApplicationQuit)
		{
			LoadWindow();
		}
		
		NGUITools.SetActive(m_ApplicationQuit, false);
		Application.CancelQuit();
	}
	
	public void OpenWindow()
	{
		if(null == m_ApplicationQuit)
		{
			LoadWindow();
		}
		
		NGUITools.SetActive(m_ApplicationQuit, true);
	}

	private void LoadWindow()
	{
		Object prfbApplicationQuit = ResourcesLoader.Load("UI/Application/window(ApplicationQuit)");
		m_ApplicationQuit = Instantiate(prfbApplicationQuit) as GameObject;
		m_ApplicationQuit.transform.parent		= Singleton<WorldData>.Instance.m_currentUi.UICamera.transform;
		m_ApplicationQuit.transform.localScale	= Vector3.one;

		ExitButton = m_ApplicationQuit.transform.Find("Btn_Exit").GetComponent<NoblessButton>();
		// The buttons find their handlers by method name on this gameObject, so renaming
		// ApplicationExit or ApplicationCancel leaves the buttons calling a name that no longer
		// exists.
		ExitButton.setMethod(gameObject, "ApplicationExit");

		CancelButton = m_ApplicationQuit.transform.Find("Btn_Cancel").GetComponent<NoblessButton>();
		CancelButton.setMethod(gameObject, "ApplicationCancel");

		// The window is built hidden, so Init can preload it without showing it.
		NGUITools.SetActive(m_ApplicationQuit, false);
	}
}
