/*
 * Drives the patch scene: it checks the version, runs the bundle model's states, forwards download
 * progress to the view, and moves to Login when done. Init finds or adds the VersionChecker and
 * the model on this object and binds an optional view, and Start needs Init to have run. On
 * success, state changes arrive in OnChangeState, which starts the download at ASSET_WAIT and
 * tears down the view at ALL_FINISH.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public class AssetBundleDownloaderViewModel : Singleton<AssetBundleDownloaderViewModel>
{
	private VersionChecker m_versionChecker;

	private AssetBundleDownloaderModel m_model;

	private AssetBundleDownloaderView m_view;

	public override void Init()
	{
		m_versionChecker = GetComponent<VersionChecker>();
		if (m_versionChecker == null)
			m_versionChecker = gameObject.AddComponent<VersionChecker>();

		m_model = GetComponent<AssetBundleDownloaderModel>();
		if (m_model == null)
			m_model = gameObject.AddComponent<AssetBundleDownloaderModel>();
		m_model.Init();

		// Searches children, including inactive ones. A missing view is allowed, and every later
		// use checks for null.
		m_view = GetComponentInChildren<AssetBundleDownloaderView>(true);
		if (m_view != null)
			m_view.Init();
	}

	void Start()
	{
		if (SceneManager.GetActiveScene().name.Equals("Patch"))
		{
			m_versionChecker.Check(OnFinishVersionCheck, null);
		}
	}

	public DateTime[] GetPatchTime()
	{
		return m_model.GetPatchTime();
	}

	private void OnFinishVersionCheck(VersionChecker.result result)
	{
		switch (result)
		{
			case VersionChecker.result.Success:
				m_model.Check(OnChangeState);
				break;

			case VersionChecker.result.Maintenance:
				NativeManager.sharedInstance().ShowPopup(LanguageManager.GetText("DefaultLocal_11"), LanguageManager.GetText("DefaultLocal_26"), WorldData.ExitGame);
				break;

			case VersionChecker.result.ProtocolUpdate:
			case VersionChecker.result.ClientUpdate:
				NativeManager.sharedInstance().ShowPopup(LanguageManager.GetText("DefaultLocal_11"), LanguageManager.GetText("DefaultLocal_27"), WorldData.ExitGame);
				break;

			default:
				Debuger.Log("version check result : " + result);
				break;
		}
	}

	private void OnChangeState(AssetBundles.AssetBundleDefine.STATE state)
	{
		Debuger.Log("patch state : " + state);

		switch (state)
		{
			case AssetBundles.AssetBundleDefine.STATE.ASSET_WAIT:
				m_model.Download(OnUpdateDownload);
				break;

			case AssetBundles.AssetBundleDefine.STATE.ALL_FINISH:
				CloseView();
				SceneManager.LoadScene("Login");
				break;
		}
	}

	private void CloseView()
	{
		if (m_view == null)
			return;

		// When the view sits on this same object, only its children and the component are
		// destroyed, because destroying the object would remove this view model too.
		if (m_view.gameObject == gameObject)
		{
			foreach (Transform child in m_view.transform)
				Destroy(child.gameObject);
			Destroy(m_view);
		}
		else
		{
			Destroy(m_view.gameObject);
		}
		m_view = null;
	}

	private void OnUpdateDownload(AssetBundleDownloaderModel.DownloadByteInfo info)
	{
		if (m_view != null)
			m_view.OnUpdateDownload(info);
	}
}
