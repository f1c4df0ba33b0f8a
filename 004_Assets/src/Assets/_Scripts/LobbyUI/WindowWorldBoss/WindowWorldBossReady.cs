/*
 * Prepares and launches a world boss or world dungeon run from the lobby. UiInit caches the labels
 * and buttons and builds one slot per deck position. Draw then clears the world boss deck in
 * player data, rebuilds it from the deck saved in player prefs, fills the record, condition and
 * team stat labels, and picks the stage entry whose scene will be loaded. The play button runs
 * local checks and sends a combat start request, and isClickPlayBtn keeps a second request from
 * being sent while one is pending. A successful reply updates boss or dungeon state and stamina,
 * slides a child panel up and then loads the stage scene; the known failure codes show a message
 * and re-enable the button.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using noblesse;
using static noblesse.Common;
using static noblesse.Define;
using static noblesse.Packet;
using NobDefine;
using NetWork;

public class WindowWorldBossReady : WindowBase
{
    //--------------------------------------------------------------------------------------
    #region Unity Methods
	
    public override void UiInit()
    {
        base.UiInit();

        this.m_transform = this.transform;

        // Keeps a reference to the player's world boss data; SetRecrodInfo, SetTextInfos,
        // SetMapInfo and the start request all read this cached object.
        m_WorldBossData = Singleton<WorldData>.Instance.m_playerData.m_WorldBossData;

        // Three grid score labels and then the player's own score label fill m_lbDoungeonScore in
        // that order, and SetRecrodInfo pairs each one by position with record.worldDungeonScore.
        // Grid folders are numbered from 1 while label names are numbered from 0, so i = 0 finds
        // Info_1/lb_Score_0.
        for (int i = 0; i < 3; i ++)
        {
            m_lbDoungeonScore.Add(m_transform.Find("RecordInfo/Grid/Info_" + (i + 1).ToString() + "/lb_Score_" + i).GetComponent<UILabel>());
        }
        m_lbDoungeonScore.Add(m_transform.Find("RecordInfo/MyPercent/lb_myScoreValue").GetComponent<UILabel>());

        m_lbDungeonCnt      = m_transform.Find("ParticipationInfo/Grid/Info1/lb_DungeonCnt").GetComponent<UILabel>();
        m_lbBossCnt         = m_transform.Find("ParticipationInfo/Grid/Info2/lb_BossCnt").GetComponent<UILabel>();
        m_BossDamage        = m_transform.Find("ParticipationInfo/Grid/Info3/lb_BossDamage").GetComponent<UILabel>();

        m_PartyChagneBtn    = m_transform.Find("btnPartyChange").GetComponent<NoblessButton>();
        // The handler is given as a name string, and OnClickParty below is the method with that
        // name.
        m_PartyChagneBtn.setMethod(gameObject, "OnClickParty", string.Empty, string.Empty);

        this.m_btnPlay      = m_transform.Find("btnPlay").GetComponent<NoblessButton>();
        this.m_btnPlay.setMethod(gameObject, "OnClickWorldBossPlay", string.Empty, string.Empty);
        this.m_lbNeedEnergy = m_transform.Find("btnPlay/lb_needEnergy").GetComponent<UILabel>();

        m_lbDungeonCondition = m_transform.Find("lbDungeonCondition").GetComponent<UILabel>();

        TeamSlotList = new List<SlotData>();
        
        UnityEngine.Object item = ResourcesLoader.Load("UI/Common/Slot");
        // One slot prefab instance is made for each deck position and placed under Slots/1,
        // Slots/2 and so on, so TeamSlotList index i matches DECK_POS i + 1 in SetSavedDeck.
        for (int i = 0; i < Constant.MAX_DECK_COUNT; i++)
        {
            GameObject go = Instantiate(item) as GameObject;

            go.transform.parent    = m_transform.Find("Slots/" + (i + 1)).transform;
            // Position and scale are reset after reparenting so the slot sits on its anchor at
            // unit scale.
            go.transform.localPosition  = Vector3.zero;
            go.transform.localScale     = Vector3.one;

            SlotData slotdata = go.GetComponent<SlotData>();
            slotdata.Init(true);
            TeamSlotList.Add(slotdata);
        }
        
        m_lbLeaderEffect     = m_transform.Find("lbLeaderEffect").GetComponent<UILabel>();
        m_lbLeaderEffect.text = string.Empty;

        m_lbSelectArea = m_transform.Find("lb_curArea").GetComponent<UILabel>();
        
        m_lbTeamAttack  = m_transform.Find("TeamStatus/Attack/value").GetComponent<UILabel>();
        m_lbTeamDefense = m_transform.Find("TeamStatus/Defense/value").GetComponent<UILabel>();
        m_lbTeamVital   = m_transform.Find("TeamStatus/Vital/value").GetComponent<UILabel>();

        // Re-enables the play button each time the window is initialised.
        isClickPlayBtn = false;

    }

    public override void Close()
    {
        base.Close();
    }

    #endregion
    void SetRecrodInfo()
    {
        var record = m_WorldBossData.m_WorldBossRecordInfo;

        // record.worldDungeonScore needs at least as many entries as there are score labels, which
        // is four after UiInit.
        for(int i = 0; i < m_lbDoungeonScore.Count; i ++)
        {
            m_lbDoungeonScore[i].text = record.worldDungeonScore[i].ToString() + "%";
        }

        // Both participation counts use the same format text.
        m_lbDungeonCnt.text = string.Format(LanguageManager.GetText("WorldBoss_22"), record.worldDungeonPartiCnt.ToString());
        m_lbBossCnt.text = string.Format(LanguageManager.GetText("WorldBoss_22"), record.worldBossPartiCnt.ToString());
        m_BossDamage.text = record.worldBossDamageCnt.ToString();
    }

    protected override void Draw()
    {
        base.Draw();

        // Empties every world boss deck position in player data before SetSavedDeck refills it, so
        // characters missing from the saved deck do not stay in the deck that UpdateStatus and the
        // start request read.
        for (int i = 0; i < Constant.MAX_DECK_COUNT; ++i)
        {
            Singleton<WorldData>.Instance.m_playerData.SetDeckEmpty(DECK_NUM.DECK_WORLDBOSS, (DECK_POS)(i + 1));
        }

        for (int i = 0; i < TeamSlotList.Count; ++i)
        {
            TeamSlotList[i].Reset();
        }

        // SetSavedDeck must come after the clearing above, and SetMapInfo must run before play
        // because LoadScene reads the map entry it stores.
        SetRecrodInfo();

        SetTextInfos();

        SetSavedDeck();

        SetMapInfo();

        m_lbNeedEnergy.text = LanguageManager.GetText("00140");

    }

    void SetTextInfos()
    {
        string lbsceneText = string.Empty;
        string lbDungeonCondition = string.Empty;
        // Maps the current dungeon type to a condition text key and a stage title key; an unknown
        // type clears the title key and leaves the condition key empty.
        switch (m_WorldBossData.m_DungeonType)
        {
            case WORLDBOSS_DUNGE0N_TYPE.WORLD_DUNGE0N_1_DEAD_CNT:
                lbDungeonCondition = "WorldBoss_24";
                lbsceneText = "StageTitle.11001";
                break;
            case WORLDBOSS_DUNGE0N_TYPE.WORLD_DUNGE0N_2_TIME_ENDURE:
                lbDungeonCondition = "WorldBoss_25";
                lbsceneText = "StageTitle.11002";
                break;
            case WORLDBOSS_DUNGE0N_TYPE.WORLD_DUNGE0N_3_ALL_ENEMY_DEAD:
                lbDungeonCondition = "WorldBoss_26";
                lbsceneText = "StageTitle.11003";
                break;
            case WORLDBOSS_DUNGE0N_TYPE.WORLD_BOSS:
                lbDungeonCondition = "WorldBoss_27";
                lbsceneText = "StageTitle.11004";
                break;

            default:
                lbsceneText = string.Empty;
                break;
        }
        m_lbDungeonCondition.text = LanguageManager.GetText(lbDungeonCondition); 
        m_lbSelectArea.text = LanguageManager.GetText(lbsceneText);
    }

    void SetMapInfo()
    {
        // The stage id is the base for the dungeon type plus the dungeon level: for a type whose
        // integer value is 1 at level 3, 12000 + 3 gives 12003. The type's integer value must be 0
        // to 3 to index dungeon_Start_Idx.
        int idx = dungeon_Start_Idx[(int)m_WorldBossData.m_DungeonType] + m_WorldBossData.m_DungueonLevel;
        // Records this stage as the recent world boss mode entry, then reads it back as the map
        // data whose scene name LoadScene uses.
        Singleton<WorldData>.Instance.m_playerData.m_StageData.SetRecentInfo(DungeonMode.WORLD_BOSS_MODE, idx);
        mapInfoTableData = Singleton<WorldData>.Instance.m_playerData.m_StageData.GetCurModeInfo().RecentInfo;
    }

    private void OnClickParty()
    {
        LobbyUIManager.Instance.Open(NobDefine.UI_Type.WorldBossDeck);
    }

    void SetSavedDeck()
    {
        // The saved value is slash-separated. The first MAX_DECK_COUNT fields each hold a
        // character data index for one position, with 0 meaning empty, and field 8 holds the
        // leader's index. The default string has nine zero fields, so it places nothing.
        string savedCharInfo = BetterPlayerPrefs.GetString(PlayerPrefsDefine.prefixWorldBossDeck, "0/0/0/0/0/0/0/0/0");
        if (string.IsNullOrEmpty(savedCharInfo))
            return;

        string[] splitCharInfo = savedCharInfo.Split('/');
        // The saved string must have at least nine fields, or this indexing throws.
        int leaderIndex = Convert.ToInt32(splitCharInfo[8]);

        for (int i = 0; i < Constant.MAX_DECK_COUNT; ++i)
        {
            int characterIndex = Convert.ToInt32(splitCharInfo[i]);

            if (characterIndex.Equals(0))
                continue;

            // A character index that no longer resolves to an owned character returns null, and
            // its slot stays empty.
            CharData charData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(characterIndex);
            if (charData == null)
                continue;
            
            // The leader is found by matching the character index, not the position.
            bool isLeader = characterIndex.Equals(leaderIndex);
            
            Singleton<WorldData>.Instance.m_playerData.SetDeckData(DECK_NUM.DECK_WORLDBOSS, (DECK_POS)(i + 1), characterIndex, isLeader);

            TeamSlotList[i].SetCharData(charData, false, false);
            TeamSlotList[i].GetCharLeaderImage().SetActive(isLeader);

            if (isLeader)
            {
                Singleton<WorldData>.Instance.m_playerData.SetDeckLeader(DECK_NUM.DECK_WORLDBOSS, (DECK_POS)(i + 1));
                // A leader whose table value is above 3 shows its leader skill description; any
                // other leader shows a fixed text.
                if (charData.tableData.value > 3)
                {
                    m_lbLeaderEffect.text = charData.skillDic[SKILL_TYPE.Leader].GetSkillDesc();
                }
                else
                {
                    m_lbLeaderEffect.text = LanguageManager.GetText("UiText_489");
                }                    
            }
        }

        // Team stats are recomputed only after the whole deck has been written.
        UpdateStatus();
    }

    //팀의 스테이터스 정보 보여주기
    void UpdateStatus()
    {
        // Sums attack, defence and health over every character in the world boss deck, skipping
        // positions whose index finds no character. Base and added stats are rounded separately
        // before adding, so base 10.4 and add 2.6 contribute 10 + 3 = 13.
        float statusAttack = 0;
        float statusDef = 0;
        float statusVital = 0;

        DeckInfo deck = Singleton<WorldData>.Instance.m_playerData.GetDeck(DECK_NUM.DECK_WORLDBOSS);
        foreach (KeyValuePair<DECK_POS, int> someItem in deck.CharacterList)
        {
            CharData charData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(someItem.Value);
            if (charData == null)
                continue;

            Dictionary<NobDefine.CHAR_STAT_TYPE, float> statusBase = charData.GetBaseStat();
            Dictionary<NobDefine.CHAR_STAT_TYPE, float> statusAdd = charData.GetAddStat(statusBase);

            if (charData.tableData != null)
            {
                statusAttack += Mathf.Round(statusBase[NobDefine.CHAR_STAT_TYPE.Attack]) + Mathf.Round(statusAdd[NobDefine.CHAR_STAT_TYPE.Attack]);
                statusDef += Mathf.Round(statusBase[NobDefine.CHAR_STAT_TYPE.Defence]) + Mathf.Round(statusAdd[NobDefine.CHAR_STAT_TYPE.Defence]);
                statusVital += Mathf.Round(statusBase[NobDefine.CHAR_STAT_TYPE.HealthPoint]) + Mathf.Round(statusAdd[NobDefine.CHAR_STAT_TYPE.HealthPoint]);
            }
        }        

        m_lbTeamAttack.text     = Util.NumToCommaStr(statusAttack);
        m_lbTeamDefense.text    = Util.NumToCommaStr(statusDef);
        m_lbTeamVital.text      = Util.NumToCommaStr(statusVital);
    }

    private void OnClickWorldBossPlay()
    {
        // Checks run in this order: request already sent, no world boss stamina left, empty deck;
        // each failure after the first shows a toast and stops.
        if (isClickPlayBtn)
            return;

        if (Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.GetActionPointData(ITEM_TYPE.Stamina_WorldBoss).curCount <= 0)
        {
            CommonMsgBox.ShowToastMessageByStringKey("UiText_1003");
            return;
        }

        if (Singleton<WorldData>.Instance.m_playerData.GetDeckEmpty(DECK_NUM.DECK_WORLDBOSS))
        {
            CommonMsgBox.ShowToastMessageByStringKey("UiText_923");
            return;
        }


        // A test flag on WorldData skips the server request and goes straight to the slide-out and
        // scene load.
        if (Singleton<WorldData>.Instance.worldBossTest)
        {
            OnBossWorldPlay();
            return;
        }
        
        foreach (KeyValuePair<DECK_POS, int> someItem in Singleton<WorldData>.Instance.m_playerData.GetDeck(DECK_NUM.DECK_WORLDBOSS).CharacterList)
        {
            // A position holding 0 means the deck is only partly filled. A two-button box then
            // asks for confirmation: confirm runs RequestBossWorldStartInfo and cancel runs
            // ReadyPopupCancelCallBack.
            if (someItem.Value.Equals(0))
            {
                CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, LanguageManager.GetText("UiText_493"), 26, gameObject, "RequestBossWorldStartInfo", gameObject, "ReadyPopupCancelCallBack");
                return;
            }
        }

        RequestBossWorldStartInfo();
    }

    void ReadyPopupCancelCallBack()
    {
        CommonMsgBox.close();
        // Clears the lock so the player can press play again.
        isClickPlayBtn = false;
    }

    //스타트 하기전에 초기화 해주어야할 정보 초기화(당장 배틀으로 넘어가는 구조가 아니니 여기서 해야함)
    void StartResetData()
    {
        // Drops the slot list before the scene change; after this, Draw and SetSavedDeck cannot
        // run on this window until UiInit builds a new list.
        TeamSlotList = null;
    }

    public void RequestBossWorldStartInfo()
    {
        if (isClickPlayBtn)
            return;

        // Set before sending so that repeated clicks or the confirm box cannot send a second
        // request; the known failure branches in the response clear it again.
        isClickPlayBtn = true;

        Req req = new Req();
        req.protocol = Protocol.name.WORLDBOSS_COMBAT_START;
        req.worldboss_combat_start = new noblesse.Packet.WorldBossCombatStart.Req();
        req.worldboss_combat_start.world_boss_type = m_WorldBossData.ConvertDungeonType();

        List<int> list_hero_uid = new List<int>();
        DeckInfo deck = Singleton<WorldData>.Instance.m_playerData.GetDeck(NobDefine.DECK_NUM.DECK_WORLDBOSS);
        // Only positions whose index resolves to a character are added to the request.
        foreach (KeyValuePair<NobDefine.DECK_POS, int> pair in deck.CharacterList)
        {
            CharData charData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(pair.Value);
            if (charData == null)
                continue;
           
            //여기서는 그룹 인덱스를 넘겨야함, 팀 편성도 그룹 인덱스로 하니 이미 대행렬로 직렬화가 됨
            list_hero_uid.Add(charData.tableData.groupIndex);
        }
        req.worldboss_combat_start.hero_group_uid_list.AddRange(list_hero_uid);
        req.worldboss_combat_start.event_info = new noblesse.Common.EventQuestAction();
        // Event quest actions triggered by entering the world boss go with the request, and
        // event_update tells the server whether update_list holds any.
        List<noblesse.Common.EventQuestAction.UpdateAction> list = Singleton<EventQuestManager>.Instance.GetEventQuestClearList(Quest_ActionType.QUEST_TYPE_WORLDBOSS_IN);
        if (list.Count == 0)
        {
            req.worldboss_combat_start.event_info.event_update = false;
        }
        else
        {
            req.worldboss_combat_start.event_info.event_update = true;
            req.worldboss_combat_start.event_info.update_list.AddRange(list);
        }

        // The same handler is given for both callbacks, so it has to handle every result code.
        Singleton<NetworkManager>.Instance.Send(req, ResponseBossWorldStartInfo, ResponseBossWorldStartInfo);

    }

    void ResponseBossWorldStartInfo(Ack res)
    {
        // Runs before the result is checked, so it happens on success and failure alike.
        Singleton<WorldData>.Instance.m_playerData.m_WorldBossData.SetToMainDeck();

        if (res.result == noblesse.Result.tag.SUCCESS)
        {
            Singleton<EventQuestManager>.Instance.SetEventQuestClearData(1);
            Singleton<WorldData>.Instance.m_playerData.BuffCost = 0;
            Singleton<WorldData>.Instance.m_playerData.BuffFlag = NobDefine.Buff_Flag.None;

            noblesse.Packet.WorldBossCombatStart.Ack ack = res.worldboss_combat_start;
            // For the boss, the returned hp is stored as is. For a dungeon, the progress entry at
            // the type's value minus one gets hp times 0.1, so hp 750 stores 75.
            if(ack.world_boss_type == WorldBossType.WORLD_BOSS)
            {
                m_WorldBossData.m_WorldBossResultInfo.worldBossHP = ack.hp;
            }
            else
            {
                m_WorldBossData.m_DungeonProgress[(WORLDBOSS_DUNGE0N_TYPE)ack.world_boss_type - 1] = (ack.hp * .1f);
            }


            // Spends one world boss stamina locally once the server has accepted the start.
            Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.UpdateActionPointData(ITEM_TYPE.Stamina_WorldBoss, -1);
            StartResetData();

            OnBossWorldPlay();
        }
        else if (res.result == noblesse.Result.tag.WORLDBOSS_NOT_ALREADY_DUNGEON_CLEARED ||
                 res.result == noblesse.Result.tag.WORLDBOSS_NOT_ALREADY_DUNGEON_CLEARED ||
                 res.result == noblesse.Result.tag.WORLDBOSS_NOT_ALREADY_DUNGEON_CLEARED)
        {
            // These failures show a message and release the lock so play can be tried again.
            CommonMsgBox.ShowMsgBox(LanguageManager.GetText("WorldBoss_31"), null, "CloseWindow");
            isClickPlayBtn = false;
        }
        else if (res.result == noblesse.Result.tag.WORLDBOSS_RECORD_ITEM_INVALID)
        {
            CommonMsgBox.ShowMsgBox(LanguageManager.GetText("WorldBoss_34"), null, "CloseWindow");
            isClickPlayBtn = false;
        }
        else if(res.result == noblesse.Result.tag.TICKET_LACK)
        {
            CommonMsgBox.ShowToastMessageByStringKey("UiText_5639");
            isClickPlayBtn = false;
        }
        else if(res.result == noblesse.Result.tag.WORLDBOSS_ALREADY_CLEARED || res.result == noblesse.Result.tag.WORLDBOSS_ALREADY_CLEARED)
        {
            CommonMsgBox.ShowMsgBox(LanguageManager.GetText("UiText_958"), null, "CloseWindow");
            isClickPlayBtn = false;
        }
        else if(res.result == noblesse.Result.tag.WORLDBOSS_CLEAR)
        {
            CommonMsgBox.ShowToastMessageByStringKey("UiText_960");
            isClickPlayBtn = false;
        }
        else
        {
            // Any other code goes to the network error handler and leaves isClickPlayBtn set.
            Singleton<NetworkManager>.Instance.OnHandleNetworkError(res);
        }
    }
    
    void OnBossWorldPlay()
    {
        OnDungeonMoveSlideOut();
    }
    

    void OnDungeonMoveSlideOut()
    {
        // Moves the usePoint child to local (0, 60, 0) over 0.3 seconds with quadratic ease-in;
        // when the move ends, iTween calls LoadScene on this object.
        Hashtable hash = new Hashtable();
        hash.Add("position", new Vector3(0, 60, 0));
        hash.Add("islocal", true);
        hash.Add("time", 0.3f);
        hash.Add("easetype", iTween.EaseType.easeInQuad);
        hash.Add("oncompletetarget", gameObject);
        hash.Add("oncomplete", "LoadScene");
        iTween.MoveTo(m_transform.transform.Find("usePoint").gameObject, hash);
    }

    void LoadScene()
    {
        // mapInfoTableData is set by SetMapInfo in Draw, so Draw must have run before play.
        StartCoroutine(Singleton<WorldData>.Instance.LoadScene(mapInfoTableData.sceneName));
    }

    #region Variables
    Transform m_transform;
    
    WindowWorldBoss m_WindowWorldBoss;

    List<UILabel> m_lbDoungeonScore = new List<UILabel>();
    UILabel m_lbDungeonCnt;
    UILabel m_lbBossCnt;
    UILabel m_BossDamage;
    NoblessButton m_PartyChagneBtn;

    NoblessButton m_btnPlay;
    UILabel m_lbNeedEnergy;

    WorldBossData m_WorldBossData;
    UILabel m_lbDungeonCondition;

    /// <summary>
    /// Stage id bases per dungeon type, indexed in SetMapInfo by the type's integer value.
    /// </summary>
    int[] dungeon_Start_Idx = { 11000, 12000, 13000, 14000 };

    UILabel m_lbCurBuffScore;

    Transform m_occupy;

    UILabel m_lbSelectArea;
        
    UILabel m_lbTeamAttack;
    UILabel m_lbTeamDefense;
    UILabel m_lbTeamVital;
    UILabel m_lbLeaderEffect;

    //Slots
    List<SlotData> TeamSlotList;

    NobTableData.MapInfoData mapInfoTableData;

    /// <summary>
    /// True while a combat start request is pending; it blocks both the play button and the confirm
    /// box.
    /// </summary>
    bool isClickPlayBtn = false;

    #endregion
}
