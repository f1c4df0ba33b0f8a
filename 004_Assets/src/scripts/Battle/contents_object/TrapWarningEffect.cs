/*
 * Shows the alpha-tweened warning marker a trap places at its target spot; Init must run first,
 * since it caches the TweenAlpha that StartWarningEffect replays.
 */
using UnityEngine;

public class TrapWarningEffect : MonoBehaviour 
{
	Transform	m_transform;
	TweenAlpha	m_tween;
	
	public void Init()
	{
		m_transform	= transform;
		m_transform.localScale = Vector3.one;
		m_transform.rotation 	= Quaternion.Euler(-90.0f, 0.0f, 0.0f);	//TrapWarning
		
		m_tween		= transform.gameObject.GetComponent<TweenAlpha>();
		
		HideEffect();
		
	}
	
	public void StartWarningEffect(Vector3 pos)
	{
		transform.gameObject.SetActive(true);
		m_transform.position = pos;
		m_tween.Play();
	}
	
	public void HideEffect()
	{
		transform.gameObject.SetActive(false);
	}
}
