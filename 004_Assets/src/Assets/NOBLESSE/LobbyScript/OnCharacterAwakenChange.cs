/*
 * Drives the lobby panel that switches an awakened character to another awakened form given by the
 * awaken-change table, for a fixed stone cost. Init must run first: it builds the main, before and
 * after slots, one before and one after skill slot for each SKILL_TYPE value that has a
 * placeholder, and the button bindings, and then hides the panel. Draw stores the character in
 * TargetCharData, fills stat gauges and both skill rows, and shows the panel. The change button
 * checks stones and opens a confirmation whose OK calls StartAwakenChange; OnChange applies the
 * server's reply to local data.
 */
using noblesse;
using UnityEngine;
using System;
using System.Collections.Generic;
using net;
using NetWork;

public class OnCharacterAwakenChange : MonoBehaviour
{
    Transform m_transform;
    
    SlotData m_Main_AwakenSlot;
    UILabel m_lbMainName;

    SlotData m_prevSlot;
    UILabel m_prevName;

    SlotData m_postSlot;
    UILabel m_postName;
    
    Transform m_atkGauge;
    Transform m_defGauge;
    Transform m_hpGauge;
    
    NoblessButton m_btnHelp;

    /// <summary>
    /// Keyed by skill type and filled only for types whose "Skill&lt;n&gt;" placeholder exists,
    /// where n is the enum's integer value.
    /// </summary>
    Dictionary<NobDefine.SKILL_TYPE, SlotData> m_prevSkillSlotList;
    Dictionary<NobDefine.SKILL_TYPE, SlotData> m_postSkillSlotList;
    
    NoblessButton m_btnAwakeChange;
    UILabel m_needStone;

    /// <summary>
    /// Character shown by the last Draw; RequestAwakeChangePopup does nothing while it is null, and
    /// StartAwakenChange sends its dbIndex.
    /// </summary>
    public CharData TargetCharData { get; set; }
    
    public void Init()
    {
        m_transform = transform;
        
        m_Main_AwakenSlot = createSlot(m_transform.Find("SelectAwakenCharacter/Slot1").transform);

        m_prevSlot = createSlot(m_transform.Find("SelectAwakenCharacter/Prev/Slot").transform);
        m_postSlot = createSlot(m_transform.Find("SelectAwakenCharacter/Post/Slot").transform);

        m_atkGauge = m_transform.Find("SelectAwakenCharacter/Stat0");
        m_defGauge = m_transform.Find("SelectAwakenCharacter/Stat1");
        m_hpGauge = m_transform.Find("SelectAwakenCharacter/Stat2");

        m_prevSkillSlotList = new Dictionary<NobDefine.SKILL_TYPE, SlotData>();
        m_postSkillSlotList = new Dictionary<NobDefine.SKILL_TYPE, SlotData>();
        // Walks every SKILL_TYPE value and skips values with no matching placeholder, so the
        // prefab decides how many skill slots exist.
        foreach(NobDefine.SKILL_TYPE skillCount in Enum.GetValues(typeof(NobDefine.SKILL_TYPE)))
        {
            Transform prevSkillTrans = m_transform.Find("SelectAwakenCharacter/Prev/Skill" + (int)skillCount);
            if (null != prevSkillTrans)
            {
                m_prevSkillSlotList.Add(skillCount, createSlot(prevSkillTrans));
            }

            Transform postSkillTrans = m_transform.Find("SelectAwakenCharacter/Post/Skill" + (int)skillCount);
            if (null != postSkillTrans)
            {
                m_postSkillSlotList.Add(skillCount, createSlot(postSkillTrans));
            }
        }

        m_needStone = m_transform.Find("SelectAwakenCharacter/AwakeStone/value").GetComponent<UILabel>();
        m_needStone.text = "0";

        m_lbMainName = m_transform.Find("SelectAwakenCharacter/LB_MainName").GetComponent<UILabel>();
        m_lbMainName.text = string.Empty;

        m_prevName = m_transform.Find("SelectAwakenCharacter/Prev/Name").GetComponent<UILabel>();
        m_prevName.text = string.Empty;

        m_postName = m_transform.Find("SelectAwakenCharacter/Post/Name").GetComponent<UILabel>();
        m_postName.text = string.Empty;

        m_btnAwakeChange = m_transform.Find("Button_AwakenChange").GetComponent<NoblessButton>();
        m_btnAwakeChange.setMethod(gameObject, "RequestAwakeChangePopup");

        m_btnHelp = m_transform.Find("IC_Help").GetComponent<NoblessButton>();
        m_btnHelp.setMethod(gameObject, "ShowHelpUI");
        
        // Starts hidden; Draw activates it.
        NGUITools.SetActive(m_transform.gameObject, false);
    }

    /// <summary>
    /// A null character leaves the panel unchanged. If the change table gives no target (index 0 or
    /// less), Draw logs and returns before the after slot, the stone label and activation, so the
    /// panel is not shown.
    /// </summary>
    public void Draw(CharData charData)
    {
        if (charData == null)
        {
            return;
        }

        EventLobbyCharacter.Instance.CharSlotActionType = NobDefine.CharSlot_ActionType.AwakenChange;
        EventLobbyCharacter.Instance.AwakeChangeSlotUpdate();
        EventLobbyCharacter.Instance.m_charScrollUI.SetSlotClick(charData.dbIndex, true, true);


        TargetCharData = charData;

        m_Main_AwakenSlot.SetCharData(TargetCharData, false, false, false);
        m_lbMainName.text = TargetCharData.tableData.name;

        // Set Stat
        Dictionary<NobDefine.CHAR_STAT_TYPE, float> charBaseStat = TargetCharData.GetBaseStat(false);
        Dictionary<NobDefine.CHAR_STAT_TYPE, float> charAddStat = TargetCharData.GetAddStat(charBaseStat);
        float attack = charBaseStat[NobDefine.CHAR_STAT_TYPE.Attack] + charAddStat[NobDefine.CHAR_STAT_TYPE.Attack];
        float defence = charBaseStat[NobDefine.CHAR_STAT_TYPE.Defence] + charAddStat[NobDefine.CHAR_STAT_TYPE.Defence];
        float health = charBaseStat[NobDefine.CHAR_STAT_TYPE.HealthPoint] + charAddStat[NobDefine.CHAR_STAT_TYPE.HealthPoint];

        // Each gauge fill is the stat divided by the maximum for the character's grade value, e.g.
        // attack 1500 with a maximum of 3000 gives 0.5; the label shows the rounded stat.
        float atkPer = attack / Util.GetCharacterMaxStat(NobDefine.CHAR_STAT_TYPE.Attack, TargetCharData.tableData.value);
        float defPer = defence / Util.GetCharacterMaxStat(NobDefine.CHAR_STAT_TYPE.Defence, TargetCharData.tableData.value);
        float hpPer = health / Util.GetCharacterMaxStat(NobDefine.CHAR_STAT_TYPE.HealthPoint, TargetCharData.tableData.value);

        m_atkGauge.Find("Gauge").GetComponent<UISprite>().fillAmount = atkPer;
        m_atkGauge.Find("Stat").GetComponent<UILabel>().text = Util.IntToStrBySpecificCulture(Mathf.RoundToInt(attack));

        m_defGauge.Find("Gauge").GetComponent<UISprite>().fillAmount = defPer;
        m_defGauge.Find("Stat").GetComponent<UILabel>().text = Util.IntToStrBySpecificCulture(Mathf.RoundToInt(defence));

        m_hpGauge.Find("Gauge").GetComponent<UISprite>().fillAmount = hpPer;
        m_hpGauge.Find("Stat").GetComponent<UILabel>().text = Util.IntToStrBySpecificCulture(Mathf.RoundToInt(health));

        m_prevSlot.SetCharData(TargetCharData, false, false, false);
        m_prevName.text = TargetCharData.tableData.name;
        foreach(KeyValuePair<NobDefine.SKILL_TYPE, SlotData> skillSlot in m_prevSkillSlotList)
        {
            // Skill slots whose type the character does not have keep whatever they showed before.
            if(TargetCharData.skillDic.ContainsKey(skillSlot.Key))
            {
                skillSlot.Value.SetSkillData(TargetCharData.skillDic[skillSlot.Key]);
            }
        }


        int targetIndex = Singleton<WorldData>.Instance.m_tableLoader.GetAwakenChangeCharIndex(TargetCharData.tableIndex);
        if(targetIndex <= 0)
        {
            Debuger.Log("Awaken Change Index Error!");
            return;
        }


        // After preview: a new character from the target table row with the current dbIndex, str,
        // level, transLv and improvements, so only the form differs.
        CharData postCharData = new CharData(targetIndex);
        postCharData.dbIndex = TargetCharData.dbIndex;
        postCharData.str = TargetCharData.str;
        postCharData.level = TargetCharData.level;
        postCharData.transLv = TargetCharData.transLv;
        postCharData.improveList.AddRange(TargetCharData.improveList);

        m_postSlot.SetCharData(postCharData, false, false, false);
        m_postName.text = postCharData.tableData.name;
        foreach(KeyValuePair<NobDefine.SKILL_TYPE, SlotData> skillSlot in m_postSkillSlotList)
        {
            if(postCharData.skillDic.ContainsKey(skillSlot.Key))
            {
                // Each after skill takes the enchant of the current skill of the same type, where
                // one exists, so the preview shows enchant levels carried over.
                if (TargetCharData.skillDic.ContainsKey(skillSlot.Key))
                    postCharData.skillDic[skillSlot.Key].enchant = TargetCharData.skillDic[skillSlot.Key].enchant;
                skillSlot.Value.SetSkillData(postCharData.skillDic[skillSlot.Key]);
            }
        }


        // The cost is a constant and does not come from a cost table as in plain awakening.
        m_needStone.text = NobDefine.Constant.AWAKEN_CHANGE_STONE_COUNT.ToString();

        m_transform.gameObject.SetActive(true);
    }

    /// <summary>
    /// Marks the scroll slot and then draws; Draw marks it again itself.
    /// </summary>
    public void Show(CharData charData)
    {
        EventLobbyCharacter.Instance.m_charScrollUI.SetSlotClick(charData.dbIndex, true, true);
        Draw(charData);
    }

    /// <summary>
    /// Instantiates the shared slot prefab beside the placeholder with its position and scale;
    /// every slot, skill slots included, reports clicks to OnClickSlot.
    /// </summary>
    SlotData createSlot(Transform tr)
    {
        UnityEngine.Object slotObj = ResourcesLoader.Load("UI/Common/Slot");
        GameObject go = UnityEngine.Object.Instantiate(slotObj) as GameObject;
        go.transform.parent = tr.parent;
        go.transform.localPosition = tr.localPosition;
        go.transform.localScale = tr.localScale;
        SlotData slot = go.GetComponent<SlotData>();
        slot.Init(true, gameObject, "OnClickSlot", false);
        return slot;
    }
    
    /// <summary>
    /// Only the stone count is checked locally. The confirmation text is filled with the required
    /// count, and its OK calls StartAwakenChange by name.
    /// </summary>
    void RequestAwakeChangePopup()
    {
        if (TargetCharData == null)
        {
            return;
        }
        
        if (Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.Item_Arousal) < (ulong)NobDefine.Constant.AWAKEN_CHANGE_STONE_COUNT)
        {
            // 각성에 필요한 [문양석]이 부족합니다.
            string itemName = LanguageManager.GetText("UiText_268");
            CommonMsgBox.ShowToastMessage(JosaTranslator.Instance().Translate(String.Format(LanguageManager.GetText("00027"), itemName)));
            return;
        }

        string msgText = string.Format(LanguageManager.GetText("UiText_5473"), NobDefine.Constant.AWAKEN_CHANGE_STONE_COUNT.ToString());
        LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Common_Msg, false, this.gameObject, "StartAwakenChange", msgText, string.Empty, null, "Close");
    }

    /// <summary>
    /// Sends WAKE_CHANGE with only the target's dbIndex, so the server chooses the result form; one
    /// method takes both callbacks.
    /// </summary>
    void StartAwakenChange()
    {
        noblesse.Req wake = new noblesse.Req();
        wake.protocol = Protocol.name.WAKE_CHANGE;
        wake.wake_change = new noblesse.Packet.WakeChange.Req();
        wake.wake_change.target_hero_uid = TargetCharData.dbIndex;
        
        Singleton<NetworkManager>.Instance.Send(wake, OnChange, OnChange);
    }

    /// <summary>
    /// On success, local state follows the reply: the character found by change_info.item_uid gets
    /// the table row item_id. Stones are subtracted by the local constant, not by a server-reported
    /// amount. Every other result ends in a toast or the network error handler, and local data is
    /// left unchanged.
    /// </summary>
    void OnChange(noblesse.Ack res)
    {
        if (res.result == noblesse.Result.tag.SUCCESS)
        {
            LobbyUIManager.Instance.m_lobbyPopupBox.Close();
            
            CharData charData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(res.wake_change.change_info.item_uid);
            Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrencyMinus(NobDefine.ITEM_TYPE.Item_Arousal, NobDefine.Constant.AWAKEN_CHANGE_STONE_COUNT);
            
            //char_data_name 갱신
            charData.tableIndex = res.wake_change.change_info.item_id;
            charData.tableData = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(res.wake_change.change_info.item_id);
            
            // Skills are cleared and refilled from the reply, not taken from the table.
            charData.skillDic.Clear();
            charData.SetSkillData(res.wake_change.change_info);
            
            PopupGacha.instance.Show();
            PopupGacha.instance.CharArousalChange(null, charData.tableData, charData);

            EventLobbyCharacter.Instance.m_charScrollUI.CharacterSlotCheckOFF();

            // The skill slots are not reset here, only the three character slots.
            m_Main_AwakenSlot.Reset();
            m_prevSlot.Reset();
            m_postSlot.Reset();
            
            // Reassigns the lobby's current character by the stored dbIndex so the lobby sees the
            // updated record.
            EventLobbyCharacter.Instance.CharacterData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(TargetCharData.dbIndex);
        }
        else if (res.result == noblesse.Result.tag.MATERIAL_ERROR)
        {
            // 각성 캐릭터로 변경할 수 없습니다.
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_583"));
            return;
        }
        else if (res.result == noblesse.Result.tag.GRADE_ERROR)
        {
            // 각성하지 않은 캐릭터 입니다.
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_584"));
            return;
        }
        else if (res.result == noblesse.Result.tag.CHARACTER_INVALID)
        {
            // 각성할 캐릭터를 선택해주세요.
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_269"));
            return;
        }
        else if (res.result == noblesse.Result.tag.ITEM_HIGH_SOUL_FRAGMENT_LACK)
        {
            // 각성에 필요한 [문양석]이 부족합니다.
            string itemName = LanguageManager.GetText("UiText_268");
            CommonMsgBox.ShowToastMessage(JosaTranslator.Instance().Translate(String.Format(LanguageManager.GetText("00027"), itemName)));
            return;
        }
        else
        {
            // Results not handled above go to the shared network error handling.
            Singleton<NetworkManager>.Instance.OnHandleNetworkError(res);
            return;
        }
    }

    /// <summary>
    /// Only clicks on slots that hold skill data are forwarded; clicks on character slots do
    /// nothing.
    /// </summary>
    void OnClickSlot(GameObject obj)
    {
        if (obj.GetComponent<SlotData>().GetSkillData() != null)
        {
            obj.GetComponent<SlotData>().skillslotClick(obj);
        }
    }

    void ShowHelpUI()
    {
        Util.CafeLinkHelp(3, 8);
    }

}
