/*
 * Plays a video, or shows a still image, full screen over an NGUI layer, then hands control back
 * through callbacks. Init must run once first: it caches the camera, the player and the widgets,
 * wires the buttons and hides the object. PlayMovie lays out the screen from the file name, loads
 * the file, waits for the PLAYING state and starts playback. The end of playback, the skip button
 * and the next button all lead to m_callback; the previous button leads to m_callback_2.
 */
using System;
using System.Collections;
using UnityEngine;

public class MovieUI : MonoBehaviour
{
	private Transform m_transform;
	private Camera m_camera;
	private MediaPlayerCtrl m_controller;
	private Action m_callback;
	private Action m_callback_2;
	
	public NoblessButton m_skipBtn;
	GameObject m_group;
	public NoblessButton m_nextBtn;
	public NoblessButton m_prevBtn;
	GameObject m_movieBack;
	public GameObject m_progress;
	public GameObject m_progressChild;
	public UITexture m_texture;
	GameObject m_Indicator;
	
	public void Init()
	{
		m_transform = transform;
		m_transform.position = Vector3.zero;
		m_transform.localScale = Vector3.one;
		
		m_camera = m_transform.Find("Movie").GetComponent<Camera>();
		m_controller = m_transform.Find("Movie/VideoManager").GetComponent<MediaPlayerCtrl>();
		
		m_skipBtn = m_transform.Find("UI Root/Camera/SkipBtn").GetComponent<NoblessButton>();
		m_skipBtn.target = m_transform.gameObject;
		// The skip button calls OnEndMovie by name, so skipping runs the same teardown as a
		// natural end.
		m_skipBtn.functionName = "OnEndMovie";
		
		m_group = m_transform.Find("UI Root/Camera/Group").gameObject;
		m_nextBtn = m_transform.Find("UI Root/Camera/Group/Btn_R").GetComponent<NoblessButton>();
		m_nextBtn.setMethod(m_transform.gameObject, "onClickNextBtn");
		m_prevBtn = m_transform.Find("UI Root/Camera/Group/Btn_L").GetComponent<NoblessButton>();
		m_prevBtn.setMethod(m_transform.gameObject, "onClickPrevBtn");
		
		m_movieBack = m_transform.Find("UI Root/Camera/Group/MovieBackground").gameObject;
		m_movieBack.SetActive(false);
		
		m_progress = m_transform.Find("UI Root/Camera/Progress").gameObject;
		m_progressChild = m_transform.Find("UI Root/Camera/Progress/p").gameObject;
		m_progress.SetActive(false);
		
		m_texture = m_transform.Find("UI Root/Camera/ImageIntroduce").GetComponent<UITexture>();
		m_texture.gameObject.SetActive(false);
		
		m_Indicator = m_transform.Find("UI Root/Camera/Indicator").gameObject;
		
		SetActive(false);
	}
	
	public void SetActive(bool b)
	{
		m_transform.gameObject.SetActive(b);
	}
	
	/// <summary>
	/// Layout steps override each other in order: the switch sets defaults by name, then the Intro4
	/// check, the image case and the null-callback case. For example "Intro4.mp4" falls to default
	/// (size 10, group hidden, indicator clickable), and the Intro4 check then raises the size to
	/// 11.5.
	/// </summary>
	public IEnumerator PlayMovie(string movieName, Action callback, Action callback2 ,bool canSkip, bool isMuteBGM)
	{
		m_texture.gameObject.SetActive(false);
		Singleton<SoundManager>.Instance.SetMuteBGM(isMuteBGM);
		NGUITools.SetActive(m_skipBtn.gameObject, false);
		
		SetActive(true);
		m_controller.GetComponent<MeshRenderer>().enabled = false;
		m_controller.Stop();
		
		m_group.gameObject.SetActive(true);
		
		m_camera.orthographicSize = 18.0f;
		m_Indicator.GetComponent<BoxCollider>().enabled = false;
		switch(movieName)
		{
		case "Intro1.mp4":
			ProgressPosition(0);
			m_camera.orthographicSize = 11.5f;
			break;
		case "Intro2.mp4":
			ProgressPosition(1);
			m_camera.orthographicSize = 11.5f;
			break;
		case "Intro3.mp4":
			ProgressPosition(2);
			m_camera.orthographicSize = 11.5f;
			break;
		case "GamePlaying.mp4":
			m_camera.orthographicSize = 11.5f;
			m_progress.SetActive(false);
			break;
		case "TutoBridge.mp4":
			m_group.gameObject.SetActive(false);
			m_camera.orthographicSize = 11.5f;
			m_progress.SetActive(false);
			break;
		default:
			m_Indicator.GetComponent<BoxCollider>().enabled = true;
			m_group.gameObject.SetActive(false);
			m_camera.orthographicSize = 10.0f;
			m_progress.SetActive(false);
			break;
		}
		
		if(movieName.Contains("Intro4"))
			m_camera.orthographicSize = 11.5f;
		
		// A name without ".mp4" is shown as an image loaded from Resources, with the button group
		// visible and the indicator not clickable.
		if(!movieName.Contains(".mp4"))
		{
			m_group.gameObject.SetActive(true);
			m_camera.orthographicSize = 18.0f;
			m_Indicator.GetComponent<BoxCollider>().enabled = false;
			m_texture.mainTexture = Resources.Load("Shader/Shared Textures/" + movieName) as Texture;
			m_texture.gameObject.SetActive(true);
		}
		
		// With no callback, the group and progress are hidden whatever the name chose above.
		if(callback == null)
		{
			m_group.gameObject.SetActive(false);
			m_camera.orthographicSize = 11.5f;
			m_progress.SetActive(false);
		}
		
		m_callback = callback;
		m_callback_2 = callback2;
		
		m_controller.m_strFileName = movieName;
		m_controller.Load(movieName);
		
		// Volume and the end handler are set only once the player reports PLAYING.
		yield return new WaitUntil(()=>MediaPlayerCtrl.MEDIAPLAYER_STATE.PLAYING.Equals(m_controller.GetCurrentState()));
		
		if(Singleton<OptionManager>.Instance.GetValue<bool>(OptionManager.Group.Sound_Se))
			m_controller.SetVolume(1f);
		else
			m_controller.SetVolume(0f);
		
		m_controller.OnEnd = new MediaPlayerCtrl.VideoEnd(OnEndMovie);
		m_controller.Play();
		
		// The mesh stays hidden for 0.2 s after Play, and the skip button appears 0.3 s later if
		// canSkip is set.
		yield return new WaitForSeconds(0.2f);
		m_controller.GetComponent<MeshRenderer>().enabled = true;
		
		yield return new WaitForSeconds(0.3f);
		
		NGUITools.SetActive(m_skipBtn.gameObject, canSkip);
	}
	
	/// <summary>
	/// Unloads the player and unmutes BGM before calling the stored callback, which may be null.
	/// </summary>
	public void OnEndMovie()
	{
		SetActive(false);
		
		m_controller.UnLoad();
		
		Singleton<SoundManager>.Instance.SetMuteBGM(false);
		
		if(m_callback != null)
			m_callback();
	}
	
	
	
	void onClickNextBtn()
	{
		StartCoroutine(DelayButtonTime(m_callback, m_nextBtn));
	}
	
	void onClickPrevBtn()
	{
		StartCoroutine(DelayButtonTime(m_callback_2, m_prevBtn));
	}
	
	/// <summary>
	/// Debounces a button: its collider is off while the action runs and for 0.5 s after; with no
	/// action it is re-enabled at once.
	/// </summary>
	IEnumerator DelayButtonTime(Action action, NoblessButton btn)
	{
		btn.GetComponent<BoxCollider>().enabled = false;
		
		if(action != null)
			action();
		else
			btn.GetComponent<BoxCollider>().enabled = true;
		
		yield return new WaitForSeconds(0.5f);
		
		btn.GetComponent<BoxCollider>().enabled = true;
	}
	
	/// <summary>
	/// Moves the marker under the idx-th child of m_progress and centres it, so idx must be below
	/// that child count; Intro1 to Intro3 pass 0 to 2.
	/// </summary>
	public void ProgressPosition(int idx)
	{
		m_progressChild.transform.parent = m_progress.transform.GetChild(idx);
		m_progressChild.transform.localPosition = Vector3.zero;
		m_progress.SetActive(true);
	}
}
