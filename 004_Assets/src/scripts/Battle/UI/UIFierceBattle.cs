/*
 * Drives a battle HUD with one row of up to four character slots per team, each side's win count,
 * a round label, a timed round-intro animation and a fading win-or-lose banner. Init must run
 * first: it caches the child objects found by path, hides both popups and prepares every slot, and
 * the other methods use those cached references. SetMainGroup and SetRoundGroup only refresh
 * content; ShowRound runs a coroutine and ShowRoundEnd schedules its own hide with Invoke.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIFierceBattle : MonoBehaviour 
{

	GameObject	m_MyMain;
	GameObject	m_EnemyMain;
	UILabel		m_myWinCount;
	UILabel		m_enemyWinCount;
	UILabel		m_round;

	GameObject	m_RoundGroup;

	UISprite	m_RoundEndSprite;

	public void Init()
	{
		// Loaded once and passed to SlotInit for every slot in both rows, all at scale 1.0 with
		// the true flag.
		GameObject slotRes	= ResourcesLoader.Load("UI/Common/Slot") as GameObject;

		m_MyMain		= transform.Find("MyMain").gameObject;
		m_EnemyMain		= transform.Find("EnemyMain").gameObject;

		m_RoundGroup		= transform.Find("RoundGroup").gameObject;
		m_RoundGroup.SetActive(false);

		m_RoundEndSprite	= transform.Find("RoundEndGroup/SpriteWin").GetComponent<UISprite>();
		m_RoundEndSprite.gameObject.SetActive(false);

		m_myWinCount	= transform.Find("MyWin").GetComponent<UILabel>();
		m_enemyWinCount	= transform.Find("EnemyWin").GetComponent<UILabel>();
		m_round			= transform.Find("Round").GetComponent<UILabel>();

		List<UIPvpSlot> allList = new List<UIPvpSlot>();
		// Passing true includes inactive children, so slots that start hidden are still
		// initialised.
		allList.AddRange(m_MyMain.transform.GetComponentsInChildren<UIPvpSlot>(true));
		allList.AddRange(m_EnemyMain.transform.GetComponentsInChildren<UIPvpSlot>(true));
		for (int i = 0; i < allList.Count; ++i)
			allList[i].SlotInit(null, slotRes, 1.0f, true);
	}
	
	public void SetMainGroup(TEAM_TYPE team, List<CharacterBase> CharList)
	{
		GameObject parent		= (team.Equals(TEAM_TYPE.MYTEAM)) ? m_MyMain : m_EnemyMain;
		UIPvpSlot[] aList		= parent.transform.GetComponentsInChildren<UIPvpSlot>(true);

		// Each row is assumed to hold at least four slots. Example: three characters fill and show
		// slots 0 to 2, and the second loop hides slot 3; characters past the fourth are dropped.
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
	
	public void SetRoundGroup(int winCnt, int loseCnt, int round)
	{
		m_myWinCount.text    = winCnt.ToString();
		m_enemyWinCount.text = loseCnt.ToString();
		m_round.text         = Util.CombineString(new string[]{round.ToString(), " Round"});
	}

	public void ShowRound(int round)
	{
		StartCoroutine(coShowRound(round));
	}
	
	System.Collections.IEnumerator coShowRound(int round)
	{
		Transform tRound	= m_RoundGroup.transform.Find("Round");
		Transform tFight	= m_RoundGroup.transform.Find("Fight");
		
		// Timeline: the round sprite shrinks from 1.4 to normal size over 0.25 s. At 1 s it swaps
		// to Fight, which holds at 1.6 through its 1 s tween delay and then shrinks to size in 0.1
		// s. The group hides 2 s after the swap, 3 s in all.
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

	public void ShowRoundEnd(bool isWin)
	{
		m_RoundEndSprite.spriteName = "GuildPVP_" + (isWin? "Win" : "Lose");
		m_RoundEndSprite.gameObject.SetActive(true);

		m_RoundEndSprite.transform.localPosition = Vector3.zero;
		m_RoundEndSprite.alpha = 0f;
		TweenAlpha.Begin(m_RoundEndSprite.gameObject, 1.5f, 1f);

		// Alpha starts at 0 and reaches 1 after 1.5 s; the banner is hidden 4.1 s after the call.
		Invoke("OnCompleteShowRoundEnd", 4.1f);
	}
	
	void OnCompleteShowRoundEnd()
	{
		// This also clears every other pending call of this name, so if ShowRoundEnd ran more than
		// once, the first timer to finish hides the banner and drops the later ones.
		CancelInvoke("OnCompleteShowRoundEnd");
		m_RoundEndSprite.gameObject.SetActive(false);
	}
}
