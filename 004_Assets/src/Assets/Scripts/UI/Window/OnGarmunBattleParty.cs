/*
 * Edits two Garmun battle decks (GARMUN_DECK_1 and GARMUN_DECK_2) and sends each change to the
 * server as a team setting request. UiInit builds the deck slots and wires the tabs and buttons.
 * Draw picks the deck to show, and UpdateDeckInfo fills the slots and sums team stats. Picking a
 * character in the scroll view enters register mode, where the next deck-slot click adds that
 * character. A deck-slot click outside that mode removes the character. Local player data is
 * changed before each add or remove request is sent, and the BackUp_ fields let the response
 * handlers restore it when the server rejects the change.
 */
using noblesse;
using static noblesse.Define;
using static noblesse.Packet.TeamSetting;
using NetWork;
using UnityEngine;

public class OnGarmunBattleParty : WindowBase
{
	/// <summary>
	/// Set to the window that last ran UiInit, so other code can reach it.
	/// </summary>
	public static OnGarmunBattleParty instance;

	private Transform m_transform;

	/// <summary>
	/// Starts false, so the first OnClickDeckChange call plays no tap sound and only sets this
	/// flag.
	/// </summary>
	private bool isToggleSound;

	/// <summary>
	/// Set by OnClickLeaderChange and OnClickDeckChange. OnClickSlot checks it before register
	/// mode. It is cleared by OnDeckLeader, or by clicking an empty slot.
	/// </summary>
	private bool isLeaderChange;

	/// <summary>
	/// Changed only through SetRegisterActive, which keeps it equal to the dark overlay's active
	/// state.
	/// </summary>
	private bool isRegister;

	/// <summary>
	/// Holds the isUpdate argument of the latest StartDeckLeader call. Every pending leader
	/// response reads this one shared value, so the latest request decides whether OnDeckLeader
	/// redraws.
	/// </summary>
	private bool isDeckUpdate = false;

	private NoblessToggle m_toggle_1;

	private NoblessToggle m_toggle_2;

	private NoblessButton m_btnRegisterDark;

	private NoblessButton m_btnLeaderChange;

	private UILabel m_lbLeaderTip;

	private UILabel m_lbTotalAtk;

	private UILabel m_lbTotalDef;

	private UILabel m_lbTotalVit;

	private System.Collections.Generic.List<SlotData> m_slotList;

	/// <summary>
	/// The BackUp_ fields are written by OnBackUp just before each add or delete request, and the
	/// failure branches of OnDeckAdd and OnDeckDel read them back.
	/// </summary>
	private NobDefine.DECK_POS BackUp_PosNum;

	private NobDefine.DECK_POS BackUp_SavePosNum;

	private NobDefine.DECK_NUM BackUp_DeckNum;

	private int BackUp_DataIndex;

	/// <summary>
	/// dbIndex of the character already in a slot when register mode targets a filled slot. 0 means
	/// the add goes into an empty slot. StartDeckSetting and OnDeckAdd use it, and a successful add
	/// resets it to 0.
	/// </summary>
	private int m_registerDeckIndex;

	private SetCharScrollView m_charScrollView;

	/// <summary>
	/// Character picked in the scroll view, which the next register-mode slot click adds. Draw
	/// clears it.
	/// </summary>
	private CharData m_charData;

	/// <summary>
	/// Deck shown by the tabs. It changes only in OnClickDeckChange.
	/// </summary>
	private NobDefine.DECK_NUM curDeckNum = NobDefine.DECK_NUM.GARMUN_DECK_1;

	/// <summary>
	/// Must run before Draw, because Draw and UpdateDeckInfo use the controls found here.
	/// </summary>
	public override void UiInit()
	{
		base.UiInit();
		instance = this;
		m_transform = base.transform;
		m_toggle_1 = m_transform.Find("Tab_GarmunDeck_1").GetComponent<NoblessToggle>();
		// Both tabs call OnClickDeckChange, each passing its own GameObject, so the handler can
		// tell which tab fired.
		ToggleOnChange(m_toggle_1, m_toggle_1.gameObject, "OnClickDeckChange");
		m_toggle_2 = m_transform.Find("Tab_GarmunDeck_2").GetComponent<NoblessToggle>();
		ToggleOnChange(m_toggle_2, m_toggle_2.gameObject, "OnClickDeckChange");
		m_btnRegisterDark = m_transform.Find("DeckInfo/deckPanel/RegisterDark").GetComponent<NoblessButton>();
		// The dark overlay starts hidden. Clicking it cancels register mode through OnDarkClose.
		m_btnRegisterDark.IsScaleChange = false;
		m_btnRegisterDark.setMethod(base.gameObject, "OnDarkClose");
		m_btnRegisterDark.gameObject.SetActive(value: false);
		m_btnLeaderChange = m_transform.Find("Button_LeaderChange").GetComponent<NoblessButton>();
		m_btnLeaderChange.setMethod(base.gameObject, "OnClickLeaderChange");
		m_lbLeaderTip = m_transform.Find("DeckInfo/deckPanel/BG_Leader/Text").GetComponent<UILabel>();
		m_lbTotalAtk = m_transform.Find("DeckInfo/TeamStatus/Attack/value").GetComponent<UILabel>();
		m_lbTotalDef = m_transform.Find("DeckInfo/TeamStatus/Defense/value").GetComponent<UILabel>();
		m_lbTotalVit = m_transform.Find("DeckInfo/TeamStatus/Vital/value").GetComponent<UILabel>();
		m_slotList = new System.Collections.Generic.List<SlotData>();
		// Creates one slot per deck position. Slot i maps to DECK_POS i + 1, so index 0 is
		// position 1. Each slot copies the position and scale of the placeholder default_i.
		for (int i = 0; i < NobDefine.Constant.MY_DECK_COUNT; i++)
		{
			Object obj = ResourcesLoader.Load("UI/Common/Slot");
			GameObject gameObject = Object.Instantiate(obj) as GameObject;
			SetDeckPosition setDeckPosition = gameObject.AddComponent<SetDeckPosition>();
			setDeckPosition.m_deckPosition = (NobDefine.DECK_POS)(i + 1);
			gameObject.transform.parent = m_transform.Find("DeckInfo/deckPanel").transform;
			gameObject.name = global::Util.CombineString("slot_deck", i.ToString());
			// The default_0 to default_(MY_DECK_COUNT-1) placeholders must exist under deckPanel,
			// or Find returns null here.
			gameObject.transform.localPosition = m_transform.Find("DeckInfo/deckPanel/default_" + i).transform.localPosition;
			gameObject.transform.localScale = m_transform.Find("DeckInfo/deckPanel/default_" + i).transform.localScale;
			// The path lookup finds the new slot only because its parent and name were set just
			// above.
			string slotPath = global::Util.CombineString("DeckInfo/deckPanel/slot_deck", i.ToString());
			SlotData slotData = m_transform.Find(slotPath).GetComponent<SlotData>();
			slotData.Init(true, base.gameObject, "OnClickSlot");
			m_slotList.Add(slotData);
		}
	}

	/// <summary>
	/// Draw always leaves register mode, so an earlier selection does not carry over.
	/// </summary>
	protected override void Draw()
	{
		base.Draw();
		SetRegisterActive(b: false);
		// The scroll view is created on the first draw only. Later draws only refresh its
		// character data.
		if (null == m_charScrollView)
		{
			Create_Scroll();
		}
		else
		{
			m_charScrollView.UpdateMyCharSlotData(base.gameObject, "OnClickCharSlot", "OnPressCharSlot", false, true);
		}
		// Clears the check marks. UpdateDeckInfo ends in UpdateGarmunBattleSlot, which sets them
		// again.
		m_charScrollView.CharacterSlotCheckOFF();
		m_charData = null;
		if (null == OnGarmunBattlePlay.instance)
		{
			m_toggle_1.Set(true);
			m_toggle_2.Set(false);
			UpdateDeckInfo(NobDefine.DECK_NUM.GARMUN_DECK_1);
		}
		else
		{
			// A deckNum of 0 counts as unset, and deck 1 is written back into the play window.
			if ((int)OnGarmunBattlePlay.instance.deckNum == 0)
			{
				OnGarmunBattlePlay.instance.deckNum = NobDefine.DECK_NUM.GARMUN_DECK_1;
			}
			if (OnGarmunBattlePlay.instance.deckNum == NobDefine.DECK_NUM.GARMUN_DECK_1)
			{
				m_toggle_1.Set(true);
				m_toggle_2.Set(false);
				UpdateDeckInfo(OnGarmunBattlePlay.instance.deckNum);
			}
			else if (OnGarmunBattlePlay.instance.deckNum == NobDefine.DECK_NUM.GARMUN_DECK_2)
			{
				m_toggle_1.Set(false);
				m_toggle_2.Set(true);
				UpdateDeckInfo(OnGarmunBattlePlay.instance.deckNum);
			}
			else
			{
				// Any value other than the two decks only logs, and no deck is drawn.
				Debuger.Log("undefined value" + OnGarmunBattlePlay.instance.deckNum);
			}
		}
	}

	public override void Show()
	{
		base.Show();
	}

	public override void Close()
	{
		base.Close();
		Debuger.Log("Close");
	}

	private void OnDestroy()
	{
		m_slotList = null;
	}

	/// <summary>
	/// Fills the slots from player data and shows the sums. Attack adds the rounded base and the
	/// rounded extra stat of each shown character: base 100.6 and extra 20.4 give 101 + 20 = 121.
	/// </summary>
	private void UpdateDeckInfo(NobDefine.DECK_NUM deckNum)
	{
		float totalAtk = 0f;
		float totalDef = 0f;
		float totalVit = 0f;
		m_lbLeaderTip.text = LanguageManager.GetText("UiText_489");
		DeckInfo deck = Singleton<WorldData>.Instance.m_playerData.GetDeck(deckNum);
		// A deck with no leader (0) makes the first nonzero character in CharacterList its leader
		// locally. It also sends a leader request with isUpdate true, so OnDeckLeader redraws this
		// deck again.
		if (deck.DeckLeader.Equals(0))
		{
			foreach (System.Collections.Generic.KeyValuePair<NobDefine.DECK_POS, int> item in deck.CharacterList)
			{
				if (!item.Value.Equals(0))
				{
					deck.DeckLeader = item.Value;
					StartDeckLeader(TeamSettingType.TEAM_SETTING_TYPE_LEADER_SELECT, deckNum, item.Key, isUpdate: true);
					break;
				}
			}
		}
		for (int i = 0; i < NobDefine.Constant.MY_DECK_COUNT; i++)
		{
			int deckCharacter = Singleton<WorldData>.Instance.m_playerData.GetDeckCharacter(deckNum, (NobDefine.DECK_POS)(i + 1));
			// An empty position clears its slot.
			if (deckCharacter == 0)
			{
				m_slotList[i].SetCharData(null);
				continue;
			}
			CharData charData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(deckCharacter);
			System.Collections.Generic.Dictionary<NobDefine.CHAR_STAT_TYPE, float> baseStat = charData.GetBaseStat(false);
			System.Collections.Generic.Dictionary<NobDefine.CHAR_STAT_TYPE, float> addStat = charData.GetAddStat(baseStat);
			bool isLeader = deck.DeckLeader.Equals(deckCharacter);
			// A character without tableData is neither shown nor counted in the totals.
			if (charData.tableData != null)
			{
				m_slotList[i].SetCharData(charData, isLeader);
				m_slotList[i].GetCharLeaderImage().SetActive(isLeader);
				NGUITools.SetActive(m_slotList[i].GetCharSlotLockIcon(), state: false);
				totalAtk += Mathf.Round(baseStat[NobDefine.CHAR_STAT_TYPE.Attack]) + Mathf.Round(addStat[NobDefine.CHAR_STAT_TYPE.Attack]);
				totalDef += Mathf.Round(baseStat[NobDefine.CHAR_STAT_TYPE.Defence]) + Mathf.Round(addStat[NobDefine.CHAR_STAT_TYPE.Defence]);
				totalVit += Mathf.Round(baseStat[NobDefine.CHAR_STAT_TYPE.HealthPoint]) + Mathf.Round(addStat[NobDefine.CHAR_STAT_TYPE.HealthPoint]);
				// The tip shows the leader's Leader-skill description, or the default text if the
				// leader has no such skill.
				if (isLeader)
				{
					if (!charData.skillDic.ContainsKey(NobDefine.SKILL_TYPE.Leader))
					{
						m_lbLeaderTip.text = LanguageManager.GetText("UiText_489");
					}
					else
					{
						m_lbLeaderTip.text = charData.skillDic[NobDefine.SKILL_TYPE.Leader].GetSkillDesc();
					}
				}
			}
		}
		m_lbTotalAtk.text = Util.NumToCommaStr(totalAtk);
		m_lbTotalDef.text = Util.NumToCommaStr(totalDef);
		m_lbTotalVit.text = Util.NumToCommaStr(totalVit);
		UpdateGarmunBattleSlot();
	}

	/// <summary>
	/// Marks every character in either Garmun deck in the scroll view, whichever tab is shown.
	/// Characters that can't be found are logged and skipped.
	/// </summary>
	public void UpdateGarmunBattleSlot()
	{
		m_charScrollView.CharacterSlotCheckOFF();
		foreach (System.Collections.Generic.KeyValuePair<NobDefine.DECK_POS, int> item in Singleton<WorldData>.Instance.m_playerData.GetDeck(NobDefine.DECK_NUM.GARMUN_DECK_1).CharacterList)
		{
			if (item.Value != 0)
			{
				CharData charData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(item.Value);
				if (charData == null)
				{
					Debug.LogError("Not Found Value = " + item.Value);
				}
				else
				{
					m_charScrollView.SetSlotClick(charData.dbIndex, true, false);
				}
			}
		}
		foreach (System.Collections.Generic.KeyValuePair<NobDefine.DECK_POS, int> item2 in Singleton<WorldData>.Instance.m_playerData.GetDeck(NobDefine.DECK_NUM.GARMUN_DECK_2).CharacterList)
		{
			if (item2.Value != 0)
			{
				CharData charData2 = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(item2.Value);
				if (charData2 == null)
				{
					Debug.LogError("Not Found Value = " + item2.Value);
				}
				else
				{
					m_charScrollView.SetSlotClick(charData2.dbIndex, true, false);
				}
			}
		}
	}

	/// <summary>
	/// Builds the character scroll view under this window. Its click and press callbacks are the
	/// names OnClickCharSlot and OnPressCharSlot, so renaming those methods breaks the wiring.
	/// </summary>
	private void Create_Scroll()
	{
		Object obj = ResourcesLoader.Load("UI/Common/CharInvenScrollUI");
		GameObject gameObject = Object.Instantiate(obj) as GameObject;
		gameObject.transform.parent = m_transform;
		gameObject.transform.localPosition = Vector3.zero;
		gameObject.transform.localScale = Vector3.one;
		m_charScrollView = gameObject.GetComponent<SetCharScrollView>();
		m_charScrollView.m_FilterNum = 0;
		m_charScrollView.Init(4, false);
		m_charScrollView.SetEmptyMessage(string.Empty);
		m_charScrollView.UpdateMyCharSlotData(base.gameObject, "OnClickCharSlot", "OnPressCharSlot", false, true);
	}

	/// <summary>
	/// Handles three modes, checked in order: leader change, register, and plain removal.
	/// </summary>
	private void OnClickSlot(GameObject obj)
	{
		int dBIndex = obj.GetComponent<SlotData>().GetDBIndex();
		if (isLeaderChange)
		{
			// In leader-change mode an empty slot cancels both modes. A filled slot sends a leader
			// request for that character's position in curDeckNum.
			if (obj.GetComponent<SlotData>().GetCharData() == null)
			{
				isLeaderChange = false;
				SetRegisterActive(b: false);
			}
			else
			{
				StartDeckLeader(TeamSettingType.TEAM_SETTING_TYPE_LEADER_SELECT, curDeckNum, Singleton<WorldData>.Instance.m_playerData.IsInDeckPos(curDeckNum, dBIndex), isUpdate: true);
				SetRegisterActive(b: false);
			}
		}
		else if (isRegister)
		{
			// In register mode an empty slot gets m_charData, unless OnEqualGroupIndex finds a
			// clashing group.
			if (obj.GetComponent<SlotData>().GetCharData() == null)
			{
				if (OnEqualGroupIndex(m_charData.tableData.groupIndex))
				{
					CommonMsgBox.ShowToastMessageByStringKey("ToastMsg.0020");
					SetRegisterActive(b: false);
				}
				else
				{
					StartDeckSetting(TeamSettingType.TEAM_SETTING_TYPE_ADD, curDeckNum, obj.GetComponent<SetDeckPosition>().m_deckPosition, m_charData.dbIndex);
				}
			}
			else if (null != obj.GetComponent<SetDeckPosition>())
			{
				// A filled slot is a replacement, so the current occupant is remembered. In deck 1
				// the leader cannot be replaced, and m_registerDeckIndex goes back to 0.
				m_registerDeckIndex = dBIndex;
				if (curDeckNum == NobDefine.DECK_NUM.GARMUN_DECK_1 && Singleton<WorldData>.Instance.m_playerData.IsInDeckLeader(curDeckNum, m_registerDeckIndex))
				{
					CommonMsgBox.ShowToastMessageByStringKey("UiText_524");
					m_registerDeckIndex = 0;
					SetRegisterActive(b: false);
				}
				else if (OnEqualGroupIndex(m_charData.tableData.groupIndex))
				{
					CommonMsgBox.ShowToastMessageByStringKey("ToastMsg.0020");
					SetRegisterActive(b: false);
				}
				else
				{
					StartDeckSetting(TeamSettingType.TEAM_SETTING_TYPE_ADD, curDeckNum, obj.GetComponent<SetDeckPosition>().m_deckPosition, m_charData.dbIndex);
				}
			}
		}
		else if (null != obj.GetComponent<SetDeckPosition>())
		{
			// Outside both modes, a click removes the slot's character. The deck 1 leader cannot
			// be removed, and a dbIndex of 0 sends nothing.
			if (curDeckNum == NobDefine.DECK_NUM.GARMUN_DECK_1 && Singleton<WorldData>.Instance.m_playerData.IsInDeckLeader(curDeckNum, dBIndex))
			{
				CommonMsgBox.ShowToastMessageByStringKey("UiText_525");
			}
			else if (Singleton<WorldData>.Instance.m_playerData.IsInSelectDeck(curDeckNum, dBIndex) && dBIndex != 0)
			{
				StartDeckDelete(curDeckNum, dBIndex);
			}
		}
	}

	/// <summary>
	/// Returns true when either Garmun deck already holds a character whose group is groupIndex or
	/// its paired group. This blocks the same group in both decks together. A character being
	/// replaced also counts.
	/// </summary>
	private bool OnEqualGroupIndex(int groupIndex)
	{
		int pairGroupIndex = 0;
		// 690 pairs with 1 and 1 pairs with 690. Any other group pairs with itself: 690 gives 1, 1
		// gives 690, 42 gives 42.
		pairGroupIndex = ((groupIndex != 690) ? ((groupIndex != 1) ? groupIndex : 690) : 1);
		foreach (System.Collections.Generic.KeyValuePair<NobDefine.DECK_POS, int> item in Singleton<WorldData>.Instance.m_playerData.GetDeck(NobDefine.DECK_NUM.GARMUN_DECK_1).CharacterList)
		{
			if (item.Value != 0)
			{
				int memberGroupIndex = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(item.Value).tableData.groupIndex;
				if (memberGroupIndex == groupIndex || memberGroupIndex == pairGroupIndex)
				{
					return true;
				}
			}
		}
		foreach (System.Collections.Generic.KeyValuePair<NobDefine.DECK_POS, int> item2 in Singleton<WorldData>.Instance.m_playerData.GetDeck(NobDefine.DECK_NUM.GARMUN_DECK_2).CharacterList)
		{
			if (item2.Value != 0)
			{
				int memberGroupIndex2 = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(item2.Value).tableData.groupIndex;
				if (memberGroupIndex2 == groupIndex || memberGroupIndex2 == pairGroupIndex)
				{
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Stores the chosen character and enters register mode. The next deck-slot click goes through
	/// the register branch of OnClickSlot.
	/// </summary>
	private void OnClickCharSlot(GameObject obj)
	{
		m_charData = obj.GetComponent<SlotData>().GetCharData();
		SetRegisterActive(b: true);
	}

	private void OnPressCharSlot(GameObject obj)
	{
		CharData charData = obj.GetComponent<SlotData>().GetCharData();
		// Turns off the filter button's collider, then opens the info popup.
		m_charScrollView.m_btnFilter.GetComponent<BoxCollider>().enabled = false;
		CommonMsgBox.instance.ShowCharInfoPopup(charData);
	}

	private void SetRegisterActive(bool b)
	{
		isRegister = b;
		m_btnRegisterDark.gameObject.SetActive(isRegister);
	}

	/// <summary>
	/// Adds a delegate that calls functionName on this window by name, with obj as its first
	/// argument. The target method must take one GameObject.
	/// </summary>
	private void ToggleOnChange(NoblessToggle toggle, GameObject obj, string functionName)
	{
		EventDelegate.Parameter parameter = new EventDelegate.Parameter();
		parameter.obj = obj;
		EventDelegate eventDelegate = new EventDelegate(this, functionName);
		eventDelegate.parameters[0] = parameter;
		EventDelegate.Add(toggle.onChange, eventDelegate);
	}

	/// <summary>
	/// A position of 0 means the character is not in the deck, so no request is sent.
	/// </summary>
	private void StartDeckDelete(NobDefine.DECK_NUM deckNum, int dataIndex)
	{
		PlayerData playerData = Singleton<WorldData>.Instance.m_playerData;
		NobDefine.DECK_POS deckPos = playerData.IsInDeckPos(deckNum, dataIndex);
		if ((int)deckPos != 0)
		{
			StartDeckSetting(TeamSettingType.TEAM_SETTING_TYPE_DEL, deckNum, deckPos, dataIndex);
		}
	}

	/// <summary>
	/// Builds a team setting request. Player data is changed first, so team_power is computed from
	/// the new lineup.
	/// </summary>
	public void StartDeckSetting(TeamSettingType type, NobDefine.DECK_NUM deckNum, NobDefine.DECK_POS posNum, int uid)
	{
		noblesse.Req req = new noblesse.Req();
		req.protocol = (Protocol.name)308;
		req.team_setting = new noblesse.Packet.TeamSetting.Req();
		req.team_setting.type = type;
		req.team_setting.team_idx = (int)deckNum;
		req.team_setting.target_slot = (int)posNum;
		req.team_setting.hero_uid = uid;
		if (type == TeamSettingType.TEAM_SETTING_TYPE_ADD)
		{
			// For a replacement, a leader being replaced passes the leader role to uid locally.
			// The slot is then reset by SetDeckEmpty before SetDeckData writes uid.
			if (m_registerDeckIndex != 0)
			{
				if (Singleton<WorldData>.Instance.m_playerData.IsInDeckLeader(deckNum, m_registerDeckIndex))
				{
					Singleton<WorldData>.Instance.m_playerData.GetDeck(deckNum).DeckLeader = uid;
				}
				Singleton<WorldData>.Instance.m_playerData.SetDeckEmpty(deckNum, posNum, true);
			}
			Singleton<WorldData>.Instance.m_playerData.SetDeckData(deckNum, posNum, uid);
			// The backup records the character read back from the position after the write.
			OnBackUp(deckNum, posNum, NobDefine.DECK_POS.NONE, Singleton<WorldData>.Instance.m_playerData.GetDeckCharacter(deckNum, posNum));
			req.team_setting.team_power = global::Util.GetGarmunDeckStat(deckNum);
			Singleton<SoundManager>.Instance.PlayUISound("ui_charequip");
			// OnDeckAdd receives both the success and the error callback, so it must handle every
			// result.
			Singleton<NetworkManager>.Instance.Send(req, OnDeckAdd, OnDeckAdd, true);
		}
		else if (type == TeamSettingType.TEAM_SETTING_TYPE_DEL)
		{
			// A delete empties the slot locally before the power is computed, and the removed uid
			// is kept as the backup.
			Singleton<WorldData>.Instance.m_playerData.SetDeckEmpty(deckNum, posNum, false);
			OnBackUp(deckNum, posNum, NobDefine.DECK_POS.NONE, uid);
			req.team_setting.team_power = global::Util.GetGarmunDeckStat(deckNum);
			Singleton<SoundManager>.Instance.PlayUISound("ui_charreleasae");
			Singleton<NetworkManager>.Instance.Send(req, OnDeckDel, OnDeckDel, true);
		}
	}

	/// <summary>
	/// Holds only one backup. A second request sent before the first reply overwrites it.
	/// </summary>
	private void OnBackUp(NobDefine.DECK_NUM deckNum, NobDefine.DECK_POS posNum, NobDefine.DECK_POS savePosNum, int dataIndex)
	{
		BackUp_DeckNum = deckNum;
		BackUp_PosNum = posNum;
		BackUp_SavePosNum = savePosNum;
		BackUp_DataIndex = dataIndex;
	}

	public void OnDeckAdd(noblesse.Ack res)
	{
		if (res.result == Result.tag.SUCCESS)
		{
			// A nonzero send position from player data means a leader change is pending, and it is
			// sent now for curDeckNum.
			if ((int)Singleton<WorldData>.Instance.m_playerData.GetSendDeckPos() != 0)
			{
				StartDeckLeader(TeamSettingType.TEAM_SETTING_TYPE_LEADER_SELECT, curDeckNum, Singleton<WorldData>.Instance.m_playerData.GetSendDeckPos());
			}
			// When a replaced occupant is still the leader, a leader request is sent for its
			// position.
			if (m_registerDeckIndex != 0 && Singleton<WorldData>.Instance.m_playerData.IsInDeckLeader(curDeckNum, m_registerDeckIndex))
			{
				StartDeckLeader(TeamSettingType.TEAM_SETTING_TYPE_LEADER_SELECT, curDeckNum, Singleton<WorldData>.Instance.m_playerData.IsInDeckPos(curDeckNum, m_registerDeckIndex));
			}
			SetRegisterActive(b: false);
			m_registerDeckIndex = 0;
			UpdateDeckInfo(curDeckNum);
		}
		else if (res.result == Result.tag.INVALID_GUILD_BATTLE_POSITION || res.result == Result.tag.EXIST_TEAM_HERO || res.result == Result.tag.CHARACTER_ALREADY_ADVENTURE || res.result == Result.tag.RAID_TEAM_ADD_ERROR || res.result == Result.tag.DATA_HERO_NOT_FOUND || res.result == Result.tag.DB_EMPTY_HERO || res.result == Result.tag.TEAM_INVALID || res.result == Result.tag.INVALID_GUILD_BATTLE_TEAM || res.result == Result.tag.LOCK_ITEM)
		{
			// For the listed rejections, the leader and slot data are written back from the
			// BackUp_ fields. The view is redrawn and a toast is shown. Any other result goes to
			// the generic network error handler.
			if (m_registerDeckIndex != 0)
			{
				if (Singleton<WorldData>.Instance.m_playerData.IsInDeckLeader(BackUp_DeckNum, BackUp_DataIndex))
				{
					Singleton<WorldData>.Instance.m_playerData.GetDeck(BackUp_DeckNum).DeckLeader = m_registerDeckIndex;
				}
				Singleton<WorldData>.Instance.m_playerData.SetDeckData(BackUp_DeckNum, BackUp_PosNum, BackUp_DataIndex);
			}
			Singleton<WorldData>.Instance.m_playerData.SetDeckEmpty(BackUp_DeckNum, BackUp_PosNum, true);
			UpdateDeckInfo(curDeckNum);
			CommonMsgBox.ShowToastMessageByStringKey("UiText_832");
		}
		else
		{
			Singleton<NetworkManager>.Instance.OnHandleNetworkError(res);
		}
	}

	public void OnDeckDel(noblesse.Ack res)
	{
		if (res.result == Result.tag.SUCCESS)
		{
			// On success the deck and slot come from the server reply, not from curDeckNum.
			NobDefine.DECK_NUM deckNum = (NobDefine.DECK_NUM)res.team_setting.team_idx;
			NobDefine.DECK_POS deckPos = (NobDefine.DECK_POS)res.team_setting.target_slot;
			Singleton<WorldData>.Instance.m_playerData.SetDeckEmpty(deckNum, deckPos, false);
			if ((int)Singleton<WorldData>.Instance.m_playerData.GetSendDeckPos() != 0)
			{
				StartDeckLeader(TeamSettingType.TEAM_SETTING_TYPE_LEADER_SELECT, curDeckNum, Singleton<WorldData>.Instance.m_playerData.GetSendDeckPos());
			}
			UpdateDeckInfo(curDeckNum);
		}
		else if (res.result == Result.tag.INVALID_GUILD_BATTLE_POSITION || res.result == Result.tag.EXIST_TEAM_HERO || res.result == Result.tag.CHARACTER_ALREADY_ADVENTURE || res.result == Result.tag.RAID_TEAM_ADD_ERROR)
		{
			Singleton<WorldData>.Instance.m_playerData.SetDeckData(BackUp_DeckNum, BackUp_PosNum, BackUp_DataIndex);
			UpdateDeckInfo(curDeckNum);
			CommonMsgBox.ShowToastMessageByStringKey("UiText_832");
		}
		else
		{
			Singleton<NetworkManager>.Instance.OnHandleNetworkError(res);
		}
	}

	private void OnClickDeckChange(GameObject obj)
	{
		// Any pending leader change is sent before curDeckNum changes below. So it goes to the
		// deck being left.
		if ((int)Singleton<WorldData>.Instance.m_playerData.GetSendDeckPos() != 0)
		{
			isLeaderChange = true;
			SendDeckLeader();
		}
		if (isToggleSound)
		{
			Singleton<SoundManager>.Instance.PlayUISound("ui_tap");
		}
		else
		{
			isToggleSound = true;
		}
		// Turns on only the clicked tab and refreshes both tab label colours.
		m_toggle_1.Set(obj == m_toggle_1.gameObject);
		m_toggle_1.GetComponent<UIToggleChangeLabelColor>().invalidate();
		m_toggle_2.Set(obj == m_toggle_2.gameObject);
		m_toggle_2.GetComponent<UIToggleChangeLabelColor>().invalidate();
		// The deck number comes from the DeckNumData component on the tab object.
		curDeckNum = obj.GetComponent<DeckNumData>().m_deckNum;
		UpdateDeckInfo(curDeckNum);
	}

	/// <summary>
	/// Sends nothing when no leader position is pending or the current deck is empty. Otherwise it
	/// hides every leader icon before sending.
	/// </summary>
	public void SendDeckLeader()
	{
		PlayerData playerData = Singleton<WorldData>.Instance.m_playerData;
		NobDefine.DECK_POS sendDeckPos = playerData.GetSendDeckPos();
		if ((int)sendDeckPos != 0 && !playerData.GetCurDeckEmpty())
		{
			for (int i = 0; i < m_slotList.Count; i++)
			{
				m_slotList[i].GetCharLeaderImage().SetActive(value: false);
			}
			StartDeckLeader(TeamSettingType.TEAM_SETTING_TYPE_LEADER_SELECT, curDeckNum, sendDeckPos);
		}
	}

	/// <summary>
	/// A leader request carries no hero_uid or team_power. There is no error callback, and
	/// OnDeckLeader handles the reply.
	/// </summary>
	public void StartDeckLeader(TeamSettingType type, NobDefine.DECK_NUM deckNum, NobDefine.DECK_POS posNum, bool isUpdate = false)
	{
		noblesse.Req req = new noblesse.Req();
		req.protocol = (Protocol.name)308;
		req.team_setting = new noblesse.Packet.TeamSetting.Req();
		req.team_setting.type = type;
		req.team_setting.team_idx = (int)deckNum;
		req.team_setting.target_slot = (int)posNum;
		isDeckUpdate = isUpdate;
		Singleton<NetworkManager>.Instance.Send(req, OnDeckLeader, null, false);
	}

	public void OnDeckLeader(noblesse.Ack res)
	{
		// The leader is set from the deck and slot in the reply, and the leader info is then
		// reset.
		Singleton<WorldData>.Instance.m_playerData.SetDeckLeader((NobDefine.DECK_NUM)res.team_setting.team_idx, (NobDefine.DECK_POS)res.team_setting.target_slot);
		Singleton<WorldData>.Instance.m_playerData.ResetLeaderInfo();
		if (isLeaderChange)
		{
			isLeaderChange = false;
		}
		// Redraws only when the request that set isDeckUpdate asked for it.
		if (isDeckUpdate)
		{
			UpdateDeckInfo(curDeckNum);
		}
	}

	/// <summary>
	/// Refreshes the scroll view data. IsScrollReset is passed on as the last argument.
	/// </summary>
	public void UpdateCharSlot(bool IsScrollReset)
	{
		m_charScrollView.UpdateMyCharSlotData(base.gameObject, "OnClickCharSlot", "OnPressCharSlot", false, IsScrollReset);
	}

	private void OnDarkClose()
	{
		// Leaves register mode but keeps m_charData.
		SetRegisterActive(b: false);
	}

	/// <summary>
	/// Leader-change mode also shows the overlay through register mode. OnClickSlot checks
	/// isLeaderChange first, so the next slot click picks a leader.
	/// </summary>
	private void OnClickLeaderChange()
	{
		isLeaderChange = true;
		SetRegisterActive(b: true);
	}
}
