/*
 * Pulses a UIPanel endlessly: Start makes sure a panel exists, hides it at depth 10 and starts a
 * coroutine that fades alpha up, holds briefly, fades to zero and then starts itself again.
 */
using UnityEngine;
using System.Collections;

public class FadeINOUT : MonoBehaviour
{
	private UIPanel m_Panel = null;
	private bool on = false;
	private float m_FadeTime = 0.8f;
	private float m_WaitTime = 0.01f;
	
	// Use this for initialization
	void Start () 
	{
		m_Panel = GetComponent<UIPanel>();
		if(m_Panel == null)
		{
			gameObject.AddComponent<UIPanel>();
			m_Panel = gameObject.GetComponent<UIPanel>();
		}
		
		m_Panel.enabled = false;

		m_Panel.depth = 10;
		StartFade();
	}
	
	public void StartFade()
	{
		if( !on )
		{
			StartCoroutine( "fadeCoroutine" );
		}
	}
	
	public void StopFade()
	{
		StopCoroutine( "fadeCoroutine" );
	}
	
	/// <summary>
	/// Timing uses NGUI RealTime, so Time.timeScale does not slow it; 0.4 s into the first phase
	/// alpha is 0.1 + 0.85 × 0.5 = 0.525.
	/// </summary>
	IEnumerator fadeCoroutine()
	{

		m_Panel.enabled = true;
		float startTime = RealTime.time;
		while (RealTime.time-startTime < m_FadeTime )
		{
			m_Panel.alpha = Mathf.Lerp(0.1f, 0.95f, (RealTime.time-startTime)/m_FadeTime);
			yield return null;
		}

		startTime = RealTime.time;
		while(RealTime.time-startTime < m_WaitTime)
		{
			yield return null;
		}
		
		startTime = RealTime.time;
		while( RealTime.time-startTime < m_FadeTime )
		{
			m_Panel.alpha = Mathf.Lerp(0.95f, 0.0f, (RealTime.time-startTime)/m_FadeTime);
			yield return null;
		}
		
		m_Panel.alpha = 0.0f;
		// Restarting by name keeps StopFade able to stop the next cycle as well.
		StartCoroutine( "fadeCoroutine" );
	}
}
