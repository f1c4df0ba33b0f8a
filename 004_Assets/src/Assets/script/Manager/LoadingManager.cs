/*
 * Shows a loading screen with an image, an optional label, a progress bar and a dark fade overlay
 * around a scene change, and hides it afterwards. Show builds the persistent UI root once, fades
 * the overlay in, fills the image and label from LoadingTableData, clears the overlay, records the
 * current scene name and starts the scene load. Callhide and Hide are the other half: the overlay
 * is held opaque, the group hidden, the overlay faded out, the root deactivated and then
 * OnComplete called. SetSlider moves the progress bar in between, and all fades share the one
 * TweenAlpha on spDark, reconfigured on every use.
 */
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.SceneManagement;

using NobDefine;
using NobTableData;

public class LoadingManager : Singleton<LoadingManager>
{
	const string prefabName ="UI_Root(Loading)";

	Transform m_loadingAsset;
	GameObject m_Group;
	UISprite m_Texture;
	UILabel m_lbMain;
	UISprite spDark;
	TweenAlpha tweener;

	string m_preSceneName;

	public string prevSceneName { 
		get{
			return m_preSceneName;
		}
		set{
			m_preSceneName = value;
		}
	}

	public System.Action OnComplete;

	private void initLoading()
	{
		// Built only once and kept across scene loads; if the prefab fails to load, the fields
		// stay null and Show skips the visual part.
		if( null == m_loadingAsset)
		{
			GameObject obj = ResourcesLoader.InstantiateAndReAssignShader("UI/Loading/UI_Root(Loading)");
			if(obj  == null){
				return;
			}
			m_loadingAsset = obj.transform;
			DontDestroyOnLoad(m_loadingAsset);
			m_Group = m_loadingAsset.Find("Camera/Loading").gameObject;
			m_Texture = m_loadingAsset.Find("Camera/Loading/Texture").GetComponent<UISprite>();

			m_lbMain = m_loadingAsset.Find("Camera/Loading/Label1").GetComponent<UILabel>();
			
			spDark = m_loadingAsset.Find("Camera/Dark").GetComponent<UISprite>();

			slider = m_loadingAsset.Find("Camera/Loading/LoadingBar").GetComponent<UISlider>();
			slider.foregroundWidget.GetComponent<UISprite>().atlas = Singleton<IndicatorManager>.Instance.m_atlas;
			slider.backgroundWidget.GetComponent<UISprite>().atlas = Singleton<IndicatorManager>.Instance.m_atlas;
			
			tweener = spDark.GetComponent<TweenAlpha>();
			if( null == tweener)
			{
				tweener =  spDark.gameObject.AddComponent<TweenAlpha>();
			}
			
			// min, max and fadeTime are field initializers declared lower in the class, so they
			// already hold 0.01, 1 and 0.5 here.
			tweener.from = min;
			tweener.to = max;
			tweener.duration = fadeTime;
			
			// Moved away from the origin and hidden until Show activates it.
			m_loadingAsset.position = Vector3.one * 100;
			m_loadingAsset.gameObject.SetActive( false );
		}
	}
	
	/// <summary>
	/// 로딩 이미지 출력 후 해당 씬 로딩
	/// </summary>
	public IEnumerator Show(string sceneName, bool showLoadingImage, LoadingTableData loadingData)
	{
   		// Asking for an image without table data ends the coroutine before any scene load starts.
   		if (showLoadingImage && loadingData == null)
    	{
        	yield break;
    	}
		if( showLoadingImage )
		{
			initLoading();
		}
         
		// m_Group is null when no image was requested or the root failed to build; the code then
		// goes straight to the scene load.
		if( m_Group != null && showLoadingImage)
		{
			// The group stays hidden while the overlay fades in and the image is swapped, and is
			// shown only afterwards.
			m_Group.SetActive(false);
			m_loadingAsset.gameObject.SetActive(true);
			
            yield return FadeIn(fadeTime);
            m_Texture.atlas = Singleton<WorldData>.Instance.m_atlasManager.GetAtlas(loadingData.loadingAtlas);
            m_Texture.spriteName = loadingData.loadingImage;
			
			if( loadingData.type == 0)
			{
				NGUITools.SetActive( m_lbMain.gameObject, false );
			}
			else
			{
				// The pivot follows the sign of posX: -200 gives Left, 0 gives Center and 150
				// gives Right.
				if(loadingData.posX < 0)
					m_lbMain.pivot = UIWidget.Pivot.Left;
				else if(loadingData.posX == 0)
					m_lbMain.pivot = UIWidget.Pivot.Center;
				else
					m_lbMain.pivot = UIWidget.Pivot.Right;
				m_lbMain.transform.localPosition = new Vector3(loadingData.posX, loadingData.posY, 0);

				m_lbMain.text = loadingData.loadingLabel;
				NGUITools.SetActive( m_lbMain.gameObject, true );
			}

			m_Group.SetActive(true);
			
			slider.value = 0;
				
			// Clear waits a few frames, then sets the overlay nearly transparent at 0.001 while
			// keeping it above the texture.
			yield return Clear(0);//로딩 이미지 클리어 함
		}

		// Recorded before the load starts, so it names the scene being left.
		prevSceneName = SceneManager.GetActiveScene().name;
        //씬로드
		StartCoroutine(ResourcesLoader.LoadScene(sceneName, true));
	}
	////-----------------------------------------------------------------------------
	public void Callhide()
	{
		// The atlas and sprite references are dropped before the hide sequence starts.
		if (m_Texture)
		{
			m_Texture.atlas = null;
			m_Texture.spriteName = string.Empty;
		}
		StartCoroutine(Hide());
	}
	/// <summary>
	/// 첫 씬 로딩 완료 후 로딩 이미지를 해제한다.
	/// </summary>
	public IEnumerator Hide()
	{
		// When the group was never built, only OnComplete runs.
		if( m_Group )
		{
			yield return Pause(0f);

			m_Group.SetActive(false);
			
			yield return FadeOut(fadeTime);

			m_loadingAsset.gameObject.SetActive(false);
		}
		
		if(OnComplete != null) {
			OnComplete.Invoke();
		}
	}
	////-----------------------------------------------------------------------------
	private System.Collections.IEnumerator FadeIn(float time)
	{
		spDark.alpha = 0.01f;
		// The overlay is drawn five depth steps above the loading image so it covers it; the tween
		// then runs from 0.01 to 1 over the given time.
		spDark.depth = m_Texture.depth + 5;
		
		tweener.from = min;
		tweener.to = max;
		tweener.duration = time;
		tweener.ResetToBeginning();
		tweener.PlayForward();
		
		yield return Util.WaitForRealSeconds(time);
	}
	
	private System.Collections.IEnumerator FadeOut(float time)
	{
		// The reverse of FadeIn: the overlay starts fully opaque and the tween runs from 1 down to
		// 0.01.
		spDark.alpha = 1f;
		spDark.depth = m_Texture.depth + 5;

		tweener.from = max;
		tweener.to = min;
		tweener.duration = time;
		
		tweener.ResetToBeginning();
		tweener.PlayForward();
		
		yield return Util.WaitForRealSeconds(time);
	}
	
	/// <summary>
	/// Called with 0 seconds, this only snaps the overlay fully opaque above the image.
	/// </summary>
	private System.Collections.IEnumerator Pause(float time)
	{
		spDark.depth = m_Texture.depth + 5;
		spDark.alpha = 1f;

		yield return Util.WaitForRealSeconds(time);
	}
	
	private System.Collections.IEnumerator Clear(float time)
	{
		yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();

		spDark.depth = m_Texture.depth + 5;
		spDark.alpha = 0.001f;

		yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();

		yield return Util.WaitForRealSeconds(time);
	}

	/// <summary>
	/// Shared tween settings: half-second fades between 0.01 and full opacity.
	/// </summary>
	float fadeTime = 0.5f;
	float min = 0.01f;
	float max = 1f;
    UISlider slider;
	public void SetSlider(float f) {
		if (slider) {
			slider.value = f;
		}
	}
    void OnApplicationQuit()
    {
		m_loadingAsset = null;
    }
    void OnDestroy()
    {
        OnComplete = null;
    }
}
