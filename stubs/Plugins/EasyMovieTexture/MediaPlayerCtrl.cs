// Stand-in for EasyMovieTexture's MediaPlayerCtrl: Load opens a movie and reports it playing; headless it decodes no frames, so once Play is called the movie ends on the next frame and calls OnEnd.
using UnityEngine;

public class MediaPlayerCtrl : MonoBehaviour
{
	public enum MEDIAPLAYER_STATE
	{
		NOT_READY,
		PLAYING,
		STOPPED,
		END
	}

	public delegate void VideoEnd();

	public string m_strFileName;
	public VideoEnd OnEnd;

	private MEDIAPLAYER_STATE m_state = MEDIAPLAYER_STATE.NOT_READY;
	private bool m_playCalled;
	private float m_volume = 1f;

	public MEDIAPLAYER_STATE GetCurrentState()
	{
		return m_state;
	}

	public void Load(string strFileName)
	{
		m_strFileName = strFileName;
		m_state = MEDIAPLAYER_STATE.PLAYING;
		m_playCalled = false;
		Debug.Log("MediaPlayerCtrl plays " + strFileName);
	}

	public void Play()
	{
		if (m_state == MEDIAPLAYER_STATE.NOT_READY)
			return;
		m_state = MEDIAPLAYER_STATE.PLAYING;
		m_playCalled = true;
	}

	public void Stop()
	{
		if (m_state == MEDIAPLAYER_STATE.PLAYING)
			m_state = MEDIAPLAYER_STATE.STOPPED;
		m_playCalled = false;
	}

	public void UnLoad()
	{
		m_state = MEDIAPLAYER_STATE.NOT_READY;
		m_playCalled = false;
	}

	public void SetVolume(float fVolume)
	{
		m_volume = fVolume;
	}

	private void Update()
	{
		if (m_state != MEDIAPLAYER_STATE.PLAYING || !m_playCalled)
			return;
		m_state = MEDIAPLAYER_STATE.END;
		m_playCalled = false;
		if (OnEnd != null)
			OnEnd();
	}
}
