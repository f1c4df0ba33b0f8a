/*
 * Drives a deck panel made of deck tabs, four character slots and four friend slots built from one
 * slot prefab, a leader skill text, a stage story text and summed team stats. Init must run once
 * before anything else, since every other method uses the lists and labels it fills. A tab press
 * stores the chosen deck number in player data and redraws the character slots, which then redraws
 * the stats. Friend-slot clicks and the dark register panel are passed on to the two callbacks
 * given to Init.
 */
using UnityEngine;
using System.Collections.Generic;
using NobDefine;
using System;


public class SecretDeckWidget : MonoBehaviour
{
	/// <summary>
	/// One per deck in button order from Button_Deck1; used both to read deck numbers and to show
	/// which tab is on.
	/// </summary>
	List<DeckNumData> m_deckToggles;
	private bool isToggleSound = false;
	List<SlotData> CharacterSlot;
	List<SlotData> FriendSlot;
	UILabel m_lbLeader;
	UILabel m_lbTrap;
	UILabel m_lbAtk;
	UILabel m_lbDef;
	UILabel m_lbHp;
	Transform m_RegisterDark;

	Action<GameObject> onclickSlot;
	Action onclickDarkPanel;

	/// <summary>
	/// 초기화.
	/// </summary>
	public void Init(Action<GameObject> actionSlot, Action actonPanel)
	{
		onclickSlot = actionSlot;
		onclickDarkPanel = actonPanel;

		m_deckToggles = new List<DeckNumData>();

		// Each tab's onChange is wired to OnClickDeckBtn with the tab itself as the argument, so
		// the handler knows which tab fired.
		for (int i = 0; i < Constant.USE_DECK_KIND; i++)
		{
			DeckNumData toggle = this.transform.Find("Button_Deck" + (i + 1)).GetComponent<DeckNumData>();
			toggle.transform.Find("Label").GetComponent<UILabel>().text = LanguageManager.GetText("Deck.0" + (i + 1));
			uiToggleOnChange(toggle.GetComponent<NoblessToggle>(), toggle.gameObject, "OnClickDeckBtn");

			m_deckToggles.Add(toggle);
		}
        
        CharacterSlot = new List<SlotData>();
		FriendSlot = new List<SlotData>();

		UnityEngine.Object prefabSlot	= ResourcesLoader.Load("UI/Common/Slot");
		// Character slots get deck positions 1 to 4; friend slots below get 5 to 8, e.g. friend
		// slot i = 2 maps to position 7.
		for (int i = 0; i < 4; i++)
		{
			GameObject obj			= Instantiate(prefabSlot) as GameObject;
			string name				= Util.CombineString("CharacterSlot/", (i+1).ToString());
			obj.transform.parent	= this.transform.Find(name);
			obj.transform.localPosition	= Vector3.zero;
			obj.transform.localScale	= this.transform.Find(name).transform.localScale;
	
			// 일단은 x,y 좌표로 덱 위치를 파악하는 방식으로 고정
			obj.AddComponent<SetDeckPosition>().m_deckPosition	= (DECK_POS)(i+1);

			SlotData slot			= obj.GetComponent<SlotData>();
			slot.Init(true, this.gameObject, "OnClickSlot", false);
			slot.Reset();

			CharacterSlot.Add(slot);
		}

		for (int i = 0; i < 4; i++)
		{
			GameObject obj			= Instantiate(prefabSlot) as GameObject;

			LayerManager.ChangeLayers(obj, "HighUI"); // collider만 들어가있는게 아니라 프리팹에 다른것도 좀 많다. 일일힝 바꿔주기 귀찮으니 함수로 처리.

			string name				= Util.CombineString("FriendSlot/", (i+1).ToString());
			obj.transform.parent	= this.transform.Find(name);
			obj.transform.localPosition	= Vector3.zero;
			obj.transform.localScale	= this.transform.Find(name).transform.localScale;

			obj.AddComponent<SetDeckPosition>().m_deckPosition = (DECK_POS)(i + 5);

			SlotData slot = obj.GetComponent<SlotData>();
			// Friend slots report clicks to OnClickFriendSlot, which hands the slot object to the
			// Init callback.
			slot.Init(true, this.gameObject, "OnClickFriendSlot", false);
			slot.Reset();

			FriendSlot.Add(slot);
		}

		m_lbLeader	= this.transform.Find("BG_Leader/Text").GetComponent<UILabel>();
		m_lbTrap	= this.transform.Find("BG_Trap/Text").GetComponent<UILabel>();
		m_lbAtk		= this.transform.Find("TeamStatus/Attack/value").GetComponent<UILabel>();
		m_lbDef		= this.transform.Find("TeamStatus/Defense/value").GetComponent<UILabel>();
		m_lbHp		= this.transform.Find("TeamStatus/Vital/value").GetComponent<UILabel>();


		m_RegisterDark = this.transform.Find("RegisterDark");
		m_RegisterDark.GetComponent<NoblessButton>().setMethod(this.gameObject, "OnClickRegisterPanel", string.Empty, string.Empty);


		// Hidden until SetActiveRegisterPanel(true); its button forwards to the panel callback.
		m_RegisterDark.gameObject.SetActive(false);
	}

	private void OnDestroy()
	{
		onclickSlot = null;
		onclickDarkPanel = null;
	}

	private void uiToggleOnChange(NoblessToggle toggle, GameObject obj, string functionName)
	{
		// The delegate calls the named method on this component with obj as its first argument, so
		// the target must take one GameObject parameter.
		EventDelegate.Parameter param= new EventDelegate.Parameter();
		param.obj					= obj;

		EventDelegate eventDelegate	= new EventDelegate(this, functionName);
		eventDelegate.parameters[0]	= param;
		EventDelegate.Add(toggle.onChange, eventDelegate);
	}

	private void OnClickDeckBtn(GameObject obj)
	{
        // The first call only arms the flag and plays no tap sound; every later call plays it.
        if (isToggleSound == true)
        {
            Singleton<SoundManager>.Instance.PlayUISound("ui_tap");
        }
        else
            isToggleSound = true;

        // Turns on only the pressed tab and refreshes each tab's label colour to match.
        for (int i = 0; i < m_deckToggles.Count; i++)
		{
			m_deckToggles[i].GetComponent<NoblessToggle>().Set(m_deckToggles[i].gameObject == obj);
			m_deckToggles[i].GetComponent<UIToggleChangeLabelColor>().invalidate();
		}
		DeckNumData data	= obj.GetComponent<DeckNumData>();
		if (null != data)
		{
			Singleton<WorldData>.Instance.m_playerData.SetDeckNum(data.m_deckNum);
		}

		DrawCharSlot();
	}

	public void Draw()
	{
		// Friend slots are emptied on each Draw, so right after Draw the stat totals count
		// character slots only.
		for(int i = 0; i < FriendSlot.Count; ++i)
		{
			FriendSlot[i].Reset();
		}

		DrawCharSlot();
		DrawTrapinfo();
	}

	/*
	 * 리스트 그리기
	 */
	private void DrawCharSlot()
	{
		var deckNum	= Singleton<WorldData>.Instance.m_playerData.CurDeckNum();
		// Tabs are also synced from the stored deck number, so a Draw without a tab press still
		// shows the right tab.
		foreach(var toggle in m_deckToggles)
		{
			toggle.GetComponent<NoblessToggle>().Set(deckNum.Equals(toggle.m_deckNum));
			toggle.GetComponent<UIToggleChangeLabelColor>().invalidate();
		}
		
		DeckInfo deckInfo = Singleton<WorldData>.Instance.m_playerData.GetCurDeck();
		// If the current deck is null the leader text keeps its previous value, but stats are
		// still redrawn.
		if (deckInfo != null)
		{
			// Fallback text shown when the deck has no leader with a leader skill.
			string skillDesc = LanguageManager.GetText("UiText_340");

			foreach (var item in deckInfo.CharacterList)
			{
				// Keys are 1-based positions: key 3 fills CharacterSlot[2]; keys above
				// MY_DECK_COUNT are skipped.
				if ((int)item.Key <= Constant.MY_DECK_COUNT)
				{
					CharData charData	= Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(item.Value);
					if (charData == null)
					{
						// A missing character still clears its slot, so data from a previous deck
						// does not stay shown.
						CharacterSlot[(int)item.Key - 1].SetCharData(null, false, false, false);
					}
					else
					{
						CharacterSlot[(int)item.Key - 1].SetCharData(charData, true, false, false);
					
						if (charData.dbIndex.Equals(deckInfo.DeckLeader) && null != m_lbLeader && charData.skillDic.ContainsKey(SKILL_TYPE.Leader))
						{
							skillDesc = charData.skillDic[SKILL_TYPE.Leader].GetSkillDesc();
						}
					}
				}
			}
			m_lbLeader.text = skillDesc;
		}

		DrawStat();
	}

	public void DrawStat()
	{
		float atk	= 0f;
		float def	= 0f;
		float vp	= 0f;
		for (int i = 0; i < CharacterSlot.Count; ++i)
		{
			var slot	= CharacterSlot[i];
			var data	= slot.GetCharData();
			if (data == null)
				continue;

			var srv		= data.GetBaseStat();
			var add		= data.GetAddStat(srv);
			
			// Base and added values are rounded separately before summing: base 10.4 and add 2.6
			// give 10 + 3 = 13.
			atk		+= Mathf.Round(srv[CHAR_STAT_TYPE.Attack])			+ Mathf.Round(add[CHAR_STAT_TYPE.Attack]);
			def		+= Mathf.Round(srv[CHAR_STAT_TYPE.Defence])			+ Mathf.Round(add[CHAR_STAT_TYPE.Defence]);
			vp		+= Mathf.Round(srv[CHAR_STAT_TYPE.HealthPoint])	+ Mathf.Round(add[CHAR_STAT_TYPE.HealthPoint]);
		}

		for (int i = 0; i < FriendSlot.Count; ++i)
		{
			var slot	= FriendSlot[i];
			var data	= slot.GetCharData();
			if (data == null)
				continue;

			var srv		= data.GetBaseStat();
			var add		= data.GetAddStat(srv);

			atk		+= Mathf.Round(srv[CHAR_STAT_TYPE.Attack])			+ Mathf.Round(add[CHAR_STAT_TYPE.Attack]);
			def		+= Mathf.Round(srv[CHAR_STAT_TYPE.Defence])			+ Mathf.Round(add[CHAR_STAT_TYPE.Defence]);
			vp		+= Mathf.Round(srv[CHAR_STAT_TYPE.HealthPoint])	+ Mathf.Round(add[CHAR_STAT_TYPE.HealthPoint]);
		}

		// The float totals are truncated to int before comma formatting.
		m_lbAtk.text	= Util.NumToCommaStr((int)atk);
		m_lbDef.text	= Util.NumToCommaStr((int)def);
		m_lbHp.text		= Util.NumToCommaStr((int)vp);
	}

	private void DrawTrapinfo()
	{
		var mapinfo		= Singleton<WorldData>.Instance.m_playerData.m_StageData.GetCurModeInfo().RecentInfo;
		if (mapinfo == null)
		{
			Debuger.Log("map info not found");
			return;
		}

		// The story text stores line breaks as a literal backslash-n pair, turned here into real
		// newlines.
		m_lbTrap.text	= mapinfo.stageStory.Replace("\\n", "\n");
	}

	public void SetActiveRegisterPanel(bool active)
	{
		m_RegisterDark.gameObject.SetActive(active);
	}

	private void OnClickRegisterPanel()
	{
		onclickDarkPanel.Invoke();
	}

	private void OnClickFriendSlot(GameObject go)
	{
		onclickSlot.Invoke(go);
	}
}
