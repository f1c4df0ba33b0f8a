/*
 * Drives the guild PvP HUD: per team a main row and a sub row of up to four slots each, a
 * round-intro animation, and a round-end banner naming the deck and the result. Init must run
 * first to cache the child objects, hide both popups and prepare the slots. The other methods
 * reach the rows through GetGroup, which maps a team and a main/sub flag to one of the four cached
 * rows. ShowRound runs a coroutine, and ShowRoundEnd hides itself through Invoke.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIGuildPVP : MonoBehaviour 
{

	GameObject	m_MyMain;
	GameObject	m_EnemyMain;
	GameObject	m_MySub;
	GameObject	m_EnemySub;

	GameObject	m_RoundGroup;
	GameObject	m_RoundEndGroup;

	public void Init()
	{
		GameObject slotRes	= ResourcesLoader.Load("UI/Common/Slot") as GameObject;
		
		m_MyMain			= transform.Find("MyMain").gameObject;
		m_EnemyMain			= transform.Find("EnemyMain").gameObject;
		m_MySub				= transform.Find("MySub").gameObject;
		m_EnemySub			= transform.Find("EnemySub").gameObject;
		
		m_RoundGroup		= transform.Find("RoundGroup").gameObject;
		m_RoundGroup.SetActive(false);
		m_RoundEndGroup		= transform.Find("RoundEndGroup").gameObject;
		m_RoundEndGroup.SetActive(false);
		
		List<UIPvpSlot> allList = new List<UIPvpSlot>();
		// Main rows are prepared at scale 1.0 with the true flag and sub rows below at scale 0.5
		// with the false flag; the list is cleared in between so no slot is initialised twice.
		allList.AddRange(m_MyMain.transform.GetComponentsInChildren<UIPvpSlot>(true));
		allList.AddRange(m_EnemyMain.transform.GetComponentsInChildren<UIPvpSlot>(true));
		for (int i = 0; i < allList.Count; ++i)
			allList[i].SlotInit(null, slotRes, 1.0f, true);

		allList.Clear();
		allList.AddRange(m_MySub.transform.GetComponentsInChildren<UIPvpSlot>(true));
		allList.AddRange(m_EnemySub.transform.GetComponentsInChildren<UIPvpSlot>(true));
		for (int i = 0; i < allList.Count; ++i)
			allList[i].SlotInit(null, slotRes, 0.5f, false);
	}
	
	public void SetMainGroup(TEAM_TYPE team, List<CharacterBase> CharList)
	{
		GameObject parent		= GetGroup(team, true);
		UIPvpSlot[] aList		= parent.transform.GetComponentsInChildren<UIPvpSlot>(true);
		
		// Each row is assumed to hold at least four slots; the first min(count, 4) characters are
		// shown in order and the remaining slots are hidden.
		int Len = Mathf.Min(CharList.Count, 4);
		for (int i = 0; i < Len; ++i)
		{
			aList[i].gameObject.SetActive(true);
			aList[i].ResetSlot();
			aList[i].UpdateSlot(CharList[i]);
		}
		
		for (int i = Len; i < 4; ++i)
		{
			aList[i].gameObject.SetActive(false);
		}
	}
	
	public void SetSubGroup(TEAM_TYPE team, List<CharData> CharList)
	{
		GameObject parent		= GetGroup(team, false);
		UIPvpSlot[] aList		= parent.transform.GetComponentsInChildren<UIPvpSlot>(true);
		
		// Unlike SetMainGroup, this takes CharData, and slots left empty are also reset after
		// being hidden, so no earlier character stays on them.
		int Len = Mathf.Min(CharList.Count, 4);
		for (int i = 0; i < Len; ++i)
		{
			aList[i].gameObject.SetActive(true);
			aList[i].ResetSlot();
			aList[i].UpdateSlot(CharList[i]);
		}
		
		for (int i = Len; i < 4; ++i)
		{
			aList[i].gameObject.SetActive(false);
			aList[i].ResetSlot();
		}
	}
	
	public void ActiveGroup(TEAM_TYPE team, bool isMain, bool isShow)
	{
		GetGroup(team, isMain).SetActive(isShow);
	}
	
	public GameObject GetGroup(TEAM_TYPE team, bool isMain)
	{
		GameObject go = null;
		// Any team value other than MYTEAM selects the enemy rows, not only ENEMY.
		if ((int)team == (int)TEAM_TYPE.MYTEAM)
			go = isMain? m_MyMain : m_MySub;
		else
			go = isMain? m_EnemyMain : m_EnemySub;
		return go;
	}
	
	public void ShowRound(int round)
	{
		StartCoroutine(coShowRound(round));
	}
	
	System.Collections.IEnumerator coShowRound(int round)
	{
		Transform tRound	= m_RoundGroup.transform.Find("Round");
		Transform tFight	= m_RoundGroup.transform.Find("Fight");
		
		// The round number pops from 1.4 to normal size in 0.25 s and swaps to Fight at 1 s.
		// Fight's shrink starts after a further 1 s tween delay, and the group hides at 3 s.
		tRound.localScale	= new Vector3(1.4f, 1.4f, 1.4f);
		tRound.Find("SpriteCount").GetComponent<UISprite>().spriteName = "GuildPVP_" + round;
		
		System.Collections.Hashtable hash = new System.Collections.Hashtable();
		hash.Add("islocal", true);
		hash.Add("scale", Vector3.one);
		hash.Add("time", 0.25f);
		hash.Add("easetype", iTween.EaseType.easeOutQuad);

		iTween.ScaleTo(tRound.gameObject, hash);
		tRound.gameObject.SetActive(true);
		tFight.gameObject.SetActive(false);
		
		m_RoundGroup.SetActive(true);
		
		yield return new WaitForSeconds(1.0f);
		
		tFight.localScale	= new Vector3(1.6f, 1.6f, 1.6f);
		
		hash = new System.Collections.Hashtable();
		hash.Add("islocal", true);
		hash.Add("scale", Vector3.one);
		hash.Add("time", 0.1f);
		hash.Add("delay", 1.0f);
		hash.Add("easetype", iTween.EaseType.easeOutQuad);
		
		iTween.ScaleTo(tFight.gameObject, hash);
		tRound.gameObject.SetActive(false);
		tFight.gameObject.SetActive(true);
		
		yield return new WaitForSeconds(2.0f);

		m_RoundGroup.SetActive(false);
	}

	public void ShowRoundEnd(bool isWin, NobDefine.DECK_NUM decknum)
	{
		// Only DECK_NUM.GARMUN_DECK_1 shows "1"; every other deck value shows "2". The group snaps
		// to its local origin and hides after 3 s, with no fade.
		m_RoundEndGroup.transform.Find("SpriteTeam").GetComponent<UISprite>().spriteName = "GuildPVP_" + (decknum==NobDefine.DECK_NUM.GARMUN_DECK_1?"1":"2");
		m_RoundEndGroup.transform.Find("SpriteWin").GetComponent<UISprite>().spriteName = "GuildPVP_" + (isWin? "Win" : "Lose");
		m_RoundEndGroup.SetActive(true);
		
		m_RoundEndGroup.transform.localPosition = Vector3.zero;
		Invoke("OnCompleteShowRoundEnd", 3.0f);
	}

	void OnCompleteShowRoundEnd()
	{
		CancelInvoke("OnCompleteShowRoundEnd");
		m_RoundEndGroup.SetActive(false);
	}
}
