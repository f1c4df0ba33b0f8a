/*
 * Plays a three-stage effect each time the object is enabled. The start stage lasts the length of
 * its Ani_Sword clip, and the middle stage lasts its Ani_Ing clip while a counter ticks. Then the
 * end stage shows, followed half a second later by a character animation. Coroutines are started
 * by name so they can be stopped by name.
 */
using UnityEngine;
using System.Collections;

public class ProcessTestCode : MonoBehaviour {

	public GameObject m_model;

	public GameObject m_process_Start;
	public GameObject m_process_Ing;
	public GameObject m_process_End;

	public Texture m_outline_1;
	public Texture m_outline_2;

	private bool b_isShow = false;
	public Animation Ani_Char_Gacha;
	private int outlineCount = 0;

	/// <summary>
	/// Stopping all coroutines first lets a re-enable restart the sequence cleanly from the start
	/// state.
	/// </summary>
	void OnEnable() {
		Ani_Char_Gacha.gameObject.SetActive(false);

		m_process_Start.SetActive(true);
		m_process_Ing.SetActive(false);
		m_process_End.SetActive(false);

		StopAllCoroutines();
		StartCoroutine("Process_Start");
	}

	IEnumerator Process_Start () {
		float time = m_process_Start.GetComponent<Animation>()["Ani_Sword"].length;
		yield return new WaitForSeconds(time);

		NGUITools.SetActive(m_process_Start, false);
		NGUITools.SetActive(m_process_Ing, true);

		b_isShow = true;
		StartCoroutine("UpdateTexture");

		time = m_process_Ing.GetComponent<Animation>()["Ani_Ing"].length;
		yield return new WaitForSeconds(time);
		StartCoroutine("Process_End");
	}

	/// <summary>
	/// Adds one to outlineCount every 0.07 seconds by starting a fresh copy of itself, until
	/// b_isShow becomes false.
	/// </summary>
	IEnumerator UpdateTexture () {
		yield return new WaitForSeconds(0.07f);
		outlineCount ++;
		if(b_isShow) {
			yield return StartCoroutine("UpdateTexture");
		}
		else {
			StopCoroutine("UpdateTexture");
		}
	}

	IEnumerator Process_End () {
		// The flag is cleared before stopping, so any copy still waiting ends instead of starting
		// another.
		b_isShow = false;
		StopCoroutine("UpdateTexture");

		NGUITools.SetActive(m_process_Ing, false);
		NGUITools.SetActive(m_process_End, true);

		yield return new WaitForSeconds(0.5f);
		Ani_Char_Gacha.gameObject.SetActive(true);
		Ani_Char_Gacha.CrossFade("Char_Gacha_10");

	}
}
