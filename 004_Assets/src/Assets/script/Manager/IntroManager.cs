/*
 * Fades the intro logo in and out, then loads the Patch scene only after both the logo sequence
 * and the SDK init callback have called GoingPatchScene. isGoingable works as a two-caller gate:
 * the first call only sets it and the second loads the scene, whichever of the two finishes first.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class IntroManager : MonoBehaviour
{
    private const float LOGO_FADE_TIME = 0.5f; //로고 페이드인아웃 시간
	private const float LOGO_SHOW_TIME = 1.5f; //로고 노출 시간

	private Transform m_tranform;
	private List<UITexture> m_logoList;

    private bool isGoingable = false;

	void Awake()
	{
		m_tranform = transform;
        // Keeps the screen from dimming during the intro.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        m_logoList = new List<UITexture>();
        m_logoList.Add(m_tranform.Find("Camera/Logo2").GetComponent<UITexture>());
        for(int i = 0; i < m_logoList.Count; ++i)
            m_logoList[i].alpha = 0;
        
        Singleton<SDKManager>.Instance.Init(GoingPatchScene);
        Singleton<SDKManager>.Instance.LogFirstTimeEvent("adbrix_Intro", null);

        StartCoroutine(StartLogo());
	}
    //---------------------------------------------------------------
	IEnumerator StartLogo()
	{
        // When the saved graphics quality changed the resolution, extra frames pass so the new
        // size takes effect before the logos start fading.
        if(OptionManager.UpdateResolution())
        {
            yield return new WaitForEndOfFrame();
            yield return new WaitForEndOfFrame();
            yield return new WaitForEndOfFrame();
        }
        //---------------------------------------------------------------
        yield return new WaitForEndOfFrame();
        //---------------------------------------------------------------
        for(int i = 0; i < m_logoList.Count; ++i)
        {
            TweenAlpha.Begin(m_logoList[i].gameObject, LOGO_FADE_TIME, 1f);
            // This wait covers the fade-in plus the display time, so each logo takes 0.5 + 1.5 +
            // 0.5 = 2.5 seconds; with the one logo listed here the sequence lasts 2.5 seconds.
            yield return new WaitForSeconds(LOGO_FADE_TIME + LOGO_SHOW_TIME);
            TweenAlpha.Begin(m_logoList[i].gameObject, LOGO_FADE_TIME, 0f);
            yield return new WaitForSeconds(LOGO_FADE_TIME);
        }
        GoingPatchScene();
	}
    private void GoingPatchScene()
    {
        //----------------------------------------------------------- 퍼블 로고 때문에
        if (!isGoingable)
        {
            // The first of the two callers only opens the gate; the second one reaches the scene
            // load.
            isGoingable = true;
            return;
        }
        //-----------------------------------------------------------
        SceneManager.LoadScene("Patch");
    }
}
