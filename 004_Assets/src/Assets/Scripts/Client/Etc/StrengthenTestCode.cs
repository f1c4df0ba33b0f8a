/*
 * Plays an upgrade effect that tweens from each slot in list_slot to m_target in turn, then flips
 * through seven textures. Init must run first: it caches the TweenTransform and the child objects
 * named Upgrade_start, Upgrade_trail, Upgrade_end and Texture, and hides them. GoAni starts the
 * chain at slot 0. Each PlayAni run starts the next one until count reaches the slot count.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class StrengthenTestCode : MonoBehaviour {

	private TweenTransform m_tweenTransform;

	public List<Transform> list_slot = new List<Transform>();
	/// <summary>
	/// Seconds the end effect stays shown after each tween.
	/// </summary>
	public float delay = 1.5f;
	
	private Transform m_upgradeStart;
	private Transform m_upgradeTrail;
	private Transform m_upgradeEnd;
	private UITexture m_texture;

	public Transform m_target;

	private int count = 0;

	/// <summary>
	/// Current texture number, from 1 to 7, reset to 1 after a full pass.
	/// </summary>
	private int rotationCount = 1;

	void Start () {
		Init();
	}

	void Init () {
		m_tweenTransform = transform.GetComponent<TweenTransform>();
		m_tweenTransform.onFinished.Add(new EventDelegate(this, string.Empty));

		m_upgradeStart = transform.Find("Upgrade_start");
		NGUITools.SetActive(m_upgradeStart.gameObject, false);

		m_upgradeTrail = transform.Find("Upgrade_trail");
		NGUITools.SetActive(m_upgradeTrail.gameObject, false);

		m_upgradeEnd = transform.Find("Upgrade_end");
		NGUITools.SetActive(m_upgradeEnd.gameObject, false);

		m_texture = transform.Find("Texture").GetComponent<UITexture>();
		NGUITools.SetActive(m_texture.gameObject, false);
	}

	void GoAni () {

		if(list_slot[0] == null) return;
		count = 0;
		StartCoroutine(PlayAni(list_slot[0], m_target));
	}

	IEnumerator PlayAni (Transform tr_From, Transform tr_To) {
		NGUITools.SetActive(m_upgradeStart.gameObject, true);
		NGUITools.SetActive(m_upgradeTrail.gameObject, true);
		
		m_tweenTransform.from = tr_From.transform;
		m_tweenTransform.to = tr_To;
		m_tweenTransform.ResetToBeginning();
		m_tweenTransform.PlayForward();

		// count is the index of the next slot. With three slots it goes 1, 2, 3 across runs, and
		// at 3 the chain moves on to the texture pass.
		if(count < list_slot.Count)
			count ++;

		// Waits out the tween's delay plus its duration, so the end effect appears only once the
		// movement finishes.
		yield return new WaitForSeconds (m_tweenTransform.duration + m_tweenTransform.delay);

		NGUITools.SetActive(m_upgradeStart.gameObject, false);
		NGUITools.SetActive(m_upgradeTrail.gameObject, false);

		NGUITools.SetActive(m_upgradeEnd.gameObject, true);
		yield return new WaitForSeconds(delay);
		NGUITools.SetActive(m_upgradeEnd.gameObject, false);

		if(count >= list_slot.Count) {
			StopCoroutine("PlayAni");
			yield return StartCoroutine(TextureRotation());
			yield break;
		}
		StartCoroutine(PlayAni(list_slot[count], m_target));
	}

	IEnumerator TextureRotation () {
		NGUITools.SetActive(m_texture.gameObject, true);
		// Each step shows Strengthen_<rotationCount> for 0.1 seconds. After texture 7 the counter
		// returns to 1 and the texture is hidden.
		m_texture.mainTexture =  ResourcesLoader.Load("UITexture/Lobby/Strengthen/Strengthen_" + rotationCount) as Texture;

		yield return new WaitForSeconds(0.1f);

		if(rotationCount < 7) {
			rotationCount++;
		}
		else {
			rotationCount = 1;
			NGUITools.SetActive(m_texture.gameObject, false);
			StopCoroutine(TextureRotation());
			yield break;
		}

		yield return StartCoroutine(TextureRotation());
	}
}
