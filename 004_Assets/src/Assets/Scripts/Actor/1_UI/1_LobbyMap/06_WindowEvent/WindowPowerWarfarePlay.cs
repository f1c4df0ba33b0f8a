/*
 * Shows the setup screen for a power warfare battle in the selected zone and starts that battle.
 * UiInit binds labels, deck slots, buff rows and the three difficulty buttons once. Draw reads the
 * selected zone from player data and fills in buffs, scores, per-difficulty rewards and the energy
 * cost. It then rebuilds the power warfare deck from the deck string saved in player prefs. The
 * chosen difficulty is kept in m_selectDifficulty, and SetDifficultyUIChange caches the matching
 * map table row in mapInfoTableData, which both the cost label and the start request read.
 * Starting checks stamina and the deck, sends a combat start request, and on success saves the
 * difficulty and loads the battle scene.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using UnityEngine;
using Sunny;
using NobDefine;
using noblesse;
using NobTableData;

public class WindowPowerWarfarePlay : WindowBase
{
    private Transform m_transform;

    /// <summary>
    /// Occupation marker; Draw moves it beside the score label of the occupying side and hides it
    /// when no side matches.
    /// </summary>
    private Transform m_occupy;

    /// <summary>
    /// 선택한 세력의 마을label
    /// </summary>
    private UILabel m_lbSelectArea;
    /// <summary>
    /// 팀의 전체 공격력 label
    /// </summary>
    private UILabel m_lbTeamAttack;
    /// <summary>
    /// 팀의 전체 방어력 label
    /// </summary>
    private UILabel m_lbTeamDefense;
    /// <summary>
    /// 팀의 전체 체력 label
    /// </summary>
    private UILabel m_lbTeamVital;
    /// <summary>
    /// 대장 효과 label
    /// </summary>
    private UILabel m_lbLeaderEffect;
    /// <summary>
    /// 세력 정보 label
    /// </summary>
    private UILabel m_lbSelectAreaInfo;
    /// <summary>
    /// 내점수
    /// </summary>
    private UILabel m_lbMyScore;
    /// <summary>
    /// 연합세력점수
    /// </summary>
    private UILabel m_lbUnionScore;
    /// <summary>
    /// 노블레스세력점수
    /// </summary>
    private UILabel m_lbNoblessScore;
    /// <summary>
    /// 뱀파이어세력점수
    /// </summary>
    private UILabel m_lbWerewolfScore;

    /// <summary>
    /// One SlotData per deck position, created in UiInit in position order, so index i is deck
    /// position i + 1 in SetSavedDeck.
    /// </summary>
    private List<SlotData> TeamSlotList;

    /// <summary>
    /// Parallel lists indexed by buff row: entry i of both lists and entry i of buffTableData's
    /// lists describe the same buff character; gray means inactive, white icon with green text
    /// means a deck member matches.
    /// </summary>
    private List<UISprite> m_spBuffCharacter;
    private List<UILabel> m_lbIncreaseStat;

    /// <summary>
    /// 출정준비 버튼
    /// </summary>
    private NoblessButton m_btnPlay;
    /// <summary>
    /// 스테미나 필요치
    /// </summary>
    private UILabel m_lbNeedEnergy;
    /// <summary>
    /// 공격대 편성 버튼
    /// </summary>
    private NoblessButton m_btnDeckManager;
    /// <summary>
    /// Difficulty as an int matching the DIFFICULT_LEVEL values 1 to 3; loaded from player prefs in
    /// Draw, changed by OnClickBtn, and written back only after a successful start.
    /// </summary>
    private int m_selectDifficulty;

    /// <summary>
    /// Buff table row for the current zone, loaded in Draw; UpdateBuffUI reads it, so Draw must set
    /// it before SetSavedDeck runs.
    /// </summary>
    private PowerWarfareBuffTableData buffTableData;

    /// <summary>
    /// 난이도 버튼 담는 딕셔너리
    /// </summary>
    private Dictionary<DIFFICULT_LEVEL, PowerWarfareInfoSlot> dic_InfoSlots = new Dictionary<DIFFICULT_LEVEL, PowerWarfareInfoSlot>();
    /// <summary>
    /// Map table row for the current zone and selected difficulty, refreshed by
    /// SetDifficultyUIChange; it supplies the energy cost, table index and scene name.
    /// </summary>
    private MapInfoData mapInfoTableData;

    /// <summary>
    /// Binds child widgets by hierarchy path once, so the paths here must match the prefab's
    /// layout.
    /// </summary>
    public override void UiInit()
    {
        base.UiInit();
        m_transform = transform;

        m_occupy = m_transform.Find("AreaBattleScore/lb_Occupy").transform;

        m_lbSelectArea = m_transform.Find("lb_curArea").GetComponent<UILabel>();
        m_lbTeamAttack = m_transform.Find("TeamStatus/Attack/value").GetComponent<UILabel>();
        m_lbTeamDefense = m_transform.Find("TeamStatus/Defense/value").GetComponent<UILabel>();
        m_lbTeamVital = m_transform.Find("TeamStatus/Vital/value").GetComponent<UILabel>();
        m_lbLeaderEffect = m_transform.Find("lb_leaderValue").GetComponent<UILabel>();
        m_lbLeaderEffect.text = string.Empty;

        m_lbSelectAreaInfo = m_transform.Find("AreaBattleScore/sp_topArea/Label").GetComponent<UILabel>();
        m_lbMyScore = m_transform.Find("AreaBattleScore/lb_myScoreValue").GetComponent<UILabel>();
        m_lbUnionScore = m_transform.Find("AreaBattleScore/lb_unionScore").GetComponent<UILabel>();
        m_lbNoblessScore = m_transform.Find("AreaBattleScore/lb_noblessScore").GetComponent<UILabel>();
        m_lbWerewolfScore = m_transform.Find("AreaBattleScore/lb_werewolfScore").GetComponent<UILabel>();

        TeamSlotList = new List<SlotData>();

        // Instantiates the shared slot prefab once per deck position under Slots/1 to Slots/N,
        // resetting position and scale so it sits at the parent's origin.
        Object slot = ResourcesLoader.Load("UI/Common/Slot");
        for (int i = 0; i < Constant.MAX_DECK_COUNT; i++)
        {
            
            GameObject obj = (GameObject)GameObject.Instantiate(slot);
            obj.transform.parent = m_transform.Find("Slots/" + (i + 1)).transform;
            obj.transform.localPosition = Vector3.zero;
            obj.transform.localScale = Vector3.one;

            SlotData newSlot = obj.GetComponent<SlotData>();
            newSlot.Init(true, null, "empty", false);

            TeamSlotList.Add(newSlot);
        }

        m_spBuffCharacter = new List<UISprite>();
        m_lbIncreaseStat = new List<UILabel>();

        // Buff rows are found as BuffSlot1..N and lb_buffValue1..N, where N is
        // MAX_BUFF_CHAR_COUNT.
        for (int i = 0; i < Constant.MAX_BUFF_CHAR_COUNT; i++)
        {
            string strBuff = Util.CombineString("CharacterBuff/BuffSlot", (i + 1).ToString(), "/sp_Icon");
            string strStat = Util.CombineString("CharacterBuff/lb_buffValue", (i + 1).ToString());

            m_spBuffCharacter.Add(m_transform.Find(strBuff).GetComponent<UISprite>());
            m_lbIncreaseStat.Add(m_transform.Find(strStat).GetComponent<UILabel>());
        }

        m_btnDeckManager = m_transform.Find("btnDeck").GetComponent<NoblessButton>();
        m_btnDeckManager.setMethod(gameObject, "OnClickDeckManager");

        Transform powerWarfareLevelInfo = m_transform.Find("PowerWarfareLevel");
        // Loops from EASY (1) to DIFFICULT (3), binding btnLevel_1 to btnLevel_3; the number after
        // the underscore is what OnClickBtn parses back into the difficulty.
        for(int i = (int)DIFFICULT_LEVEL.EASY; i <= (int)DIFFICULT_LEVEL.DIFFICULT; i++)
        {
            PowerWarfareInfoSlot infoSlot = new PowerWarfareInfoSlot();
            infoSlot.m_btn = powerWarfareLevelInfo.Find("btnLevel_" + i).GetComponent<NoblessButton>();
            infoSlot.m_btn.setMethod(gameObject, "OnClickBtn");

            Transform otherInfo = infoSlot.m_btn.transform;
            infoSlot.m_lbGetScore = otherInfo.Find("lb_getScore").GetComponent<UILabel>();
            infoSlot.m_spMark = otherInfo.Find("Mark").GetComponent<UISprite>();
            infoSlot.m_spRewardIcon = otherInfo.Find("sp_icon").GetComponent<UISprite>();
            infoSlot.m_lbRewardAmount = otherInfo.Find("lb_getReward").GetComponent<UILabel>();

            infoSlot.sp_BlasonIcon = otherInfo.Find("sp_BlasonIcon").GetComponent<UISprite>();
            infoSlot.lb_getBlasonReward = otherInfo.Find("lb_getBlasonReward").GetComponent<UILabel>();

            dic_InfoSlots.Add((DIFFICULT_LEVEL)i, infoSlot);
        }

        m_btnPlay = m_transform.Find("btnPlay").GetComponent<NoblessButton>();
        m_btnPlay.setMethod(gameObject, "OnClickPowerWarfarePlay");

        m_lbNeedEnergy = m_transform.Find("btnPlay/lb_needEnergy").GetComponent<UILabel>();
    }

    /// <summary>
    /// Needs a selected zone in player data. Order matters here: buffTableData is set before
    /// SetSavedDeck calls UpdateBuffUI, and SetDifficultyUIChange sets mapInfoTableData before the
    /// energy label reads it.
    /// </summary>
    protected override void Draw()
    {
        base.Draw();

        PlayerData playerData = Singleton<WorldData>.Instance.m_playerData;
        PowerWarfareZoneData powerWarfareZoneData = playerData.m_powerWarfareData.m_selectZoneData;

        int zoneNumber = powerWarfareZoneData.m_zoneNumber;

        buffTableData = Singleton<WorldData>.Instance.m_tableLoader.GetPowerWarfareBuffData(zoneNumber);

        // Resets every buff row to gray, with icon and text taken from the zone's buff table;
        // UpdateBuffUI later recolors the rows that match.
        for (int i = 0; i < Constant.MAX_BUFF_CHAR_COUNT; i++)
        {
            m_spBuffCharacter[i].color = Color.gray;
            m_lbIncreaseStat[i].color = Color.gray;

            m_spBuffCharacter[i].spriteName = Singleton<WorldData>.Instance.m_tableLoader.GetCharGroupData(buffTableData.buffCharGroupIndexs[i]).basePath;

            string conditionString = Util.GetStatTitleName(Util.GetStatTypeByCondition(buffTableData.buffCharStatTypes[i]));
            // The stat value is multiplied by 100 before formatting, so 0.05 is passed as 5.
            m_lbIncreaseStat[i].text = string.Format(LanguageManager.GetText("AreaWarTxt_65"), conditionString, buffTableData.buffCharStatValues[i] * 100f);
        }

        m_lbSelectArea.text = string.Format(LanguageManager.GetText("00134"), zoneNumber);

        // Falls back to EASY when no difficulty has been saved yet.
        m_selectDifficulty = BetterPlayerPrefs.GetInt(PlayerPrefsDefine.prefixPowerWarfareDifficulty, (int)DIFFICULT_LEVEL.EASY);
        SetDifficultyUIChange();

        m_lbSelectAreaInfo.text = string.Format(LanguageManager.GetText("AreaWarTxt_43"), zoneNumber);

        m_lbMyScore.text = string.Format(LanguageManager.GetText("UiText_357"), powerWarfareZoneData.m_zoneMyScore);
        m_lbUnionScore.text = string.Format(LanguageManager.GetText("UiText_357"), powerWarfareZoneData.m_powerWarfareScore[noblesse.Define.PowerWarfareType.UNION_POWER_WARFARE]);
        m_lbNoblessScore.text = string.Format(LanguageManager.GetText("UiText_357"), powerWarfareZoneData.m_powerWarfareScore[noblesse.Define.PowerWarfareType.NOBLESSE_POWER_WARFARE]);
        m_lbWerewolfScore.text = string.Format(LanguageManager.GetText("UiText_357"), powerWarfareZoneData.m_powerWarfareScore[noblesse.Define.PowerWarfareType.WEREWOLF_POWER_WARFARE]);

        // markPos stays 0 when the occupying power is none of the three cases, which hides the
        // marker; a score label placed at y = 0 would hide it as well.
        float markPos = 0f;

        switch (powerWarfareZoneData.m_curOccupyPower)
        {
            case noblesse.Define.PowerWarfareType.UNION_POWER_WARFARE:
                markPos = m_lbUnionScore.transform.localPosition.y;
                break;
            case noblesse.Define.PowerWarfareType.NOBLESSE_POWER_WARFARE:
                markPos = m_lbNoblessScore.transform.localPosition.y;
                break;
            case noblesse.Define.PowerWarfareType.WEREWOLF_POWER_WARFARE:
                markPos = m_lbWerewolfScore.transform.localPosition.y;
                break;
        }

        m_occupy.gameObject.SetActive((markPos != 0f) ? true : false);

        // x is fixed at 555; only y follows the occupying side's score label.
        m_occupy.localPosition = new Vector3(555, markPos, 0);

        //렙별 획득 점수 및 리워드 나오게 (난이도 1,2,3)
        for (int difficulty = 1; difficulty < 4; difficulty++)
        {
            GetDifficultyReward(difficulty);
        }

        m_lbNeedEnergy.text = string.Format(LanguageManager.GetText("AreaWarTxt_61"), mapInfoTableData.energyUse);

        // Rebuilding the deck last also refreshes the buff highlights and the team totals.
        SetSavedDeck();
    }

    /// <summary>
    /// Looks up the map row for the current zone and the given difficulty and returns its point
    /// value wrapped in an NGUI color tag pair, closed by [-].
    /// </summary>
    private string GetDifficultyPoint(int difficulty)
    {
        string pointValue = string.Empty;
        int basePoint = Singleton<WorldData>.Instance.m_tableLoader.GetMapInfoData(noblesse.Define.DungeonMode.POWER_WARFARE_MODE,
            Singleton<WorldData>.Instance.m_playerData.m_powerWarfareData.m_selectZoneData.m_zoneNumber,
            difficulty).point;
        pointValue = Util.CombineString("[FFC70A]", basePoint.ToString(), "[-]");
        return pointValue;
    }

    /// <summary>
    /// Fills one difficulty button with its score text and reward amounts. Reward rows with item
    /// index 1 go to the reward icon and label, and rows with item index 24 go to the blason icon
    /// and label; other rows are ignored. The sprite name is the item index itself. A later row
    /// with the same index overwrites an earlier one, and labels whose index is absent keep their
    /// previous text.
    /// </summary>
    private void GetDifficultyReward(int difficulty)
    {
        TableLoader tableLoader = Singleton<WorldData>.Instance.m_tableLoader;

        MapInfoData mapInfoData = tableLoader.GetMapInfoData(noblesse.Define.DungeonMode.POWER_WARFARE_MODE, Singleton<WorldData>.Instance.m_playerData.m_powerWarfareData.m_selectZoneData.m_zoneNumber, difficulty);
        List<RewardTableData> rewardTable = tableLoader.GetRewardList(mapInfoData.rewardIndex);

        // Difficulties without a bound button are skipped, after the table lookups have already
        // run.
        if (dic_InfoSlots.ContainsKey((DIFFICULT_LEVEL)difficulty))
        {
            PowerWarfareInfoSlot slot = dic_InfoSlots[(DIFFICULT_LEVEL)difficulty];
            slot.m_lbGetScore.text = string.Format(LanguageManager.GetText("AreaWarTxt_44"), GetDifficultyPoint(difficulty));
            

            for(int i = 0; i < rewardTable.Count; i++)
            {
                if(rewardTable[i].itemIndex == 1)
                {
                    slot.m_lbRewardAmount.text = "X " + rewardTable[i].maxAmount.ToString();
                    slot.m_spRewardIcon.spriteName = rewardTable[i].itemIndex.ToString();
                    slot.m_spRewardIcon.width = 36;
                    slot.m_spRewardIcon.height = 36;
                }
                else if (rewardTable[i].itemIndex == 24)
                {
                    slot.lb_getBlasonReward.text = "X " + rewardTable[i].maxAmount.ToString();
                    slot.sp_BlasonIcon.spriteName = rewardTable[i].itemIndex.ToString();
                    slot.sp_BlasonIcon.width = 36;
                    slot.sp_BlasonIcon.height = 36;
                }
            }
        }
    }

    /// <summary>
    /// Rebuilds the power warfare deck in player data, and the slot widgets, from the saved
    /// slash-separated integers. The first MAX_DECK_COUNT fields are read as per-position data
    /// indexes. Because the leader is stored as a data index rather than a position, it is matched
    /// against each slot's index; for example, 12/0/0/0/0/0/0/0/12 marks the character in the first
    /// slot as leader.
    /// </summary>
    private void SetSavedDeck()
    {
        string savedDeck = BetterPlayerPrefs.GetString(PlayerPrefsDefine.prefixPowerWarfareDeck, "0/0/0/0/0/0/0/0/0");

        if (string.IsNullOrEmpty(savedDeck))
        {
            return;
        }

        //DataIndex, DataIndex, DataIndex, DataIndex, DataIndex, DataIndex, DataIndex, DataIndex, LeaderDataIndex
        string[] deckIndex = savedDeck.Split('/');

        //리더위치
        int leaderPos = System.Convert.ToInt32(deckIndex[8]);

        //일단 덱 비우기
        Singleton<WorldData>.Instance.m_playerData.ClearDeck(NobDefine.DECK_NUM.DECK_POWERWARFARE);

        // Positions are 1-based in DECK_POS, hence i + 1; an index with no matching character
        // clears its slot and is not put in the deck.
        for (int i = 0; i < NobDefine.Constant.MAX_DECK_COUNT; i++)
        {
            //데이터 저장됐던 캐릭터 위치(장비, 스탯 등 필요)
            int index = System.Convert.ToInt32(deckIndex[i]);

            CharData tempData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(index);

            if (tempData == null)
            {
                TeamSlotList[i].SetCharData(null);
                continue;
            }

            bool isLeader = index.Equals(leaderPos);

            Singleton<WorldData>.Instance.m_playerData.SetDeckData(NobDefine.DECK_NUM.DECK_POWERWARFARE, (NobDefine.DECK_POS)(i + 1), index, isLeader, false);

            TeamSlotList[i].SetCharData(tempData);

            TeamSlotList[i].GetCharLeaderImage().SetActive(isLeader);

            if (isLeader)
            {
                Singleton<WorldData>.Instance.m_playerData.SetDeckLeader(NobDefine.DECK_NUM.DECK_POWERWARFARE, (NobDefine.DECK_POS)(i + 1));

                // A character whose table value is 3 or less shows the default leader text instead
                // of a leader skill description.
                if (tempData.tableData.value > 3)
                {
                    m_lbLeaderEffect.text = (tempData.skillDic[NobDefine.SKILL_TYPE.Leader].GetSkillDesc());
                }
                else
                {
                    m_lbLeaderEffect.text = LanguageManager.GetText("UiText_489");
                }
            }
        }

        // If the leader index matches no owned character, the label falls back to the default
        // text; otherwise it keeps what the loop set, or its previous text if the leader sat in no
        // slot.
        CharData leaderData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(leaderPos);

        if (leaderData == null)
        {
            m_lbLeaderEffect.text = LanguageManager.GetText("UiText_489");
        }

        // Both read the deck just written, so they must run after the loop.
        UpdateBuffUI();
        UpdateStatus();
    }

    /// <summary>
    /// Sums attack, defence and health over the deck's characters, skipping those that can't be
    /// resolved or have no table data. Base and added stats are rounded separately before summing,
    /// so base 10.4 with added 2.4 counts as 12, not 13.
    /// </summary>
    private void UpdateStatus()
    {
        float totalAtk = 0;
        float totalDef = 0;
        float totalVital = 0;

        DeckInfo currentDeck = Singleton<WorldData>.Instance.m_playerData.GetDeck(DECK_NUM.DECK_POWERWARFARE);

        foreach(var deckPos in currentDeck.CharacterList)
        {
            CharData slotData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(deckPos.Value);

            if (slotData == null)
            {
                continue;
            }

            Dictionary<CHAR_STAT_TYPE, float> baseStat = slotData.GetBaseStat();
            Dictionary<CHAR_STAT_TYPE, float> addedStat = slotData.GetAddStat(baseStat);

            if (slotData.tableData == null)
            {
                continue;
            }

            totalAtk += Mathf.Round(baseStat[CHAR_STAT_TYPE.Attack]) + Mathf.Round(addedStat[CHAR_STAT_TYPE.Attack]);
            totalDef += Mathf.Round(baseStat[CHAR_STAT_TYPE.Defence]) + Mathf.Round(addedStat[CHAR_STAT_TYPE.Defence]);
            totalVital += Mathf.Round(baseStat[CHAR_STAT_TYPE.HealthPoint]) + Mathf.Round(addedStat[CHAR_STAT_TYPE.HealthPoint]);
        }

        m_lbTeamAttack.text = Util.NumToCommaStr(totalAtk);
        m_lbTeamDefense.text = Util.NumToCommaStr(totalDef);
        m_lbTeamVital.text = Util.NumToCommaStr(totalVital);
    }
    private void OnClickDeckManager()
    {
        LobbyUIManager.Instance.Open(UI_Type.PowerWarfareDeck);
    }

    /// <summary>
    /// The difficulty comes from the clicked button's name (btnLevel_1 to btnLevel_3, as bound in
    /// UiInit) split at the underscore. It is not saved here; saving happens only on a successful
    /// start.
    /// </summary>
    public void OnClickBtn(GameObject obj)
    {
        string width = Util.DivideString(obj.name, "_", 1);
        m_selectDifficulty = System.Convert.ToInt32(width);

        SetDifficultyUIChange();
    }

    /// <summary>
    /// Refreshes mapInfoTableData for the current zone and difficulty, then gives the matching
    /// button the selected sprite and a visible mark, and every other button the plain sprite with
    /// the mark hidden.
    /// </summary>
    private void SetDifficultyUIChange()
    {
        mapInfoTableData = Singleton<WorldData>.Instance.m_tableLoader.GetMapInfoData(noblesse.Define.DungeonMode.POWER_WARFARE_MODE,
            Singleton<WorldData>.Instance.m_playerData.m_powerWarfareData.m_selectZoneData.m_zoneNumber,
            m_selectDifficulty);

        foreach (var powerWarfareInfo in dic_InfoSlots)
        {
            if (((DIFFICULT_LEVEL)m_selectDifficulty).Equals(powerWarfareInfo.Key))
            {
                powerWarfareInfo.Value.m_btn.GetComponent<UISprite>().spriteName = "BTN_002";
                powerWarfareInfo.Value.m_spMark.gameObject.SetActive(true);
            }
            else
            {
                powerWarfareInfo.Value.m_btn.GetComponent<UISprite>().spriteName = "BTN_004";
                powerWarfareInfo.Value.m_spMark.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Checks in order: stamina tickets above zero, then a non-empty deck, then any position
    /// holding data index 0. A gap opens a two-button box whose confirm calls OnPowerWarfarePlay
    /// and whose other button calls CloseWindow; a full deck starts at once.
    /// </summary>
    private void OnClickPowerWarfarePlay()
    {
        var ticketInfo = Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.GetActionPointData(NobDefine.ITEM_TYPE.Stamina_PowerWarfare);

        if(ticketInfo.curCount <= 0)
        {
            CommonMsgBox.ShowToastMessageByStringKey("UiText_1003");
            return;
        }

        if (Singleton<WorldData>.Instance.m_playerData.GetDeckEmpty(NobDefine.DECK_NUM.DECK_POWERWARFARE))
        {
            CommonMsgBox.ShowToastMessageByStringKey("UiText_923");
            return;
        }

        foreach (var disPos in Singleton<WorldData>.Instance.m_playerData.GetDeck(DECK_NUM.DECK_POWERWARFARE).CharacterList)
        {
            if (disPos.Value.Equals(0))
            {
                CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, LanguageManager.GetText("UiText_493"), 26, gameObject, "OnPowerWarfarePlay", null, "CloseWindow", UIWidget.Pivot.Center);
                return;
            }
        }

        OnPowerWarfarePlay();
    }

    private void OnPowerWarfarePlay()
    {
        // Builds the combat start request from the cached map row and the zone number, so
        // mapInfoTableData must match m_selectDifficulty, which SetDifficultyUIChange keeps true.
        noblesse.Req req = new noblesse.Req();
        req.protocol = noblesse.Protocol.name.POWER_WARFARE_COMBAT_START;

        req.power_warfare_combat_start = new noblesse.Packet.PowerWarfareCombatStart.Req();
        req.power_warfare_combat_start.zone_index = mapInfoTableData.tableIndex;
        req.power_warfare_combat_start.zone_number = Singleton<WorldData>.Instance.m_playerData.m_powerWarfareData.m_selectZoneData.m_zoneNumber;
        req.power_warfare_combat_start.difficulty_selection = m_selectDifficulty;

        //==================퀘스트연동==================
        req.power_warfare_combat_start.event_info = new noblesse.Common.EventQuestAction();

        List<noblesse.Common.EventQuestAction.UpdateAction> tempList = Singleton<EventQuestManager>.Instance.GetEventQuestClearList(NobDefine.Quest_ActionType.QUEST_TYPE_POWERWARFARE_IN);
        // When no event quest actions were cleared, event_update is false and no list is attached.
        if (tempList.Count == 0)
        {
            req.power_warfare_combat_start.event_info.event_update = false;
        }
        else
        {
            req.power_warfare_combat_start.event_info.event_update = true;
            req.power_warfare_combat_start.event_info.update_list.AddRange(tempList);
        }

        // The same handler is passed for both callbacks, so it handles success and failure alike.
        Singleton<NetWork.NetworkManager>.Instance.Send(req, ResponsePowerWarfarePlay, ResponsePowerWarfarePlay);
    }

    /// <summary>
    /// On success, in order: records the event quest clear, sets the dungeon mode, persists the
    /// difficulty so the next Draw preselects it, resets buff cost and flag, applies the server's
    /// ticket count and time, records last and recent stage, hides the indicator and loads the
    /// map's scene. Energy and team errors go to the lobby's message flow, an invalid zone shows a
    /// toast, and any other result goes to the network error handler.
    /// </summary>
    private void ResponsePowerWarfarePlay(noblesse.Ack res)
    {
        if (res.result == noblesse.Result.tag.SUCCESS)
        {
            //============Event Quest======================
            Singleton<EventQuestManager>.Instance.SetEventQuestClearData(1);

            PlayerData playerData = Singleton<WorldData>.Instance.m_playerData;

            playerData.m_StageData.CurMode = noblesse.Define.DungeonMode.POWER_WARFARE_MODE;

            BetterPlayerPrefs.SetInt(PlayerPrefsDefine.prefixPowerWarfareDifficulty, m_selectDifficulty);

            Singleton<WorldData>.Instance.m_playerData.BuffCost = 0;
            Singleton<WorldData>.Instance.m_playerData.BuffFlag = NobDefine.Buff_Flag.None;

            playerData.m_ActionPointData.SetActionPointData(NobDefine.ITEM_TYPE.Stamina_PowerWarfare, res.power_warfare_combat_start.total_ticket, res.power_warfare_combat_start.ticket_time);

            playerData.m_StageData.SetLastInfo(noblesse.Define.DungeonMode.POWER_WARFARE_MODE, mapInfoTableData.tableIndex);
            playerData.m_StageData.SetRecentInfo(noblesse.Define.DungeonMode.POWER_WARFARE_MODE, mapInfoTableData.tableIndex);

            Singleton<IndicatorManager>.Instance.show(false);
            StartCoroutine(Singleton<WorldData>.Instance.LoadScene(mapInfoTableData.sceneName, true));
        }
        //5120 행동력 부족////3064 덱비었음
        else if (res.result == noblesse.Result.tag.ENERGY_LACK || res.result == noblesse.Result.tag.TEAM_INVALID)
        {
            LobbyUIManager.Instance.MoveToUIMessage(res.result);
        }
        else if(res.result == noblesse.Result.tag.INVALID_POWER_WARFARE_ZONE_NUMBER)
        {
            CommonMsgBox.ShowToastMessageByStringKey("UiText_812");
        }
        else
        {
            Singleton<NetWork.NetworkManager>.Instance.OnHandleNetworkError(res);
            return;
        }
    }

    /// <summary>
    /// Recomputes IncreaseStatus from scratch: clears it, grays every row, then for each resolved
    /// deck character adds the stat of every buff row whose group index matches and highlights that
    /// row. Buff index i maps straight to row i, so buffTableData's lists must not be longer than
    /// MAX_BUFF_CHAR_COUNT.
    /// </summary>
    private void UpdateBuffUI()
    {
        Singleton<WorldData>.Instance.m_playerData.m_powerWarfareData.IncreaseStatus.Clear();

        for (int i = 0; i < Constant.MAX_BUFF_CHAR_COUNT; i++)
        {
            m_spBuffCharacter[i].color = Color.gray;
            m_lbIncreaseStat[i].color = Color.gray;
        }

        DeckInfo currentDeck = Singleton<WorldData>.Instance.m_playerData.GetDeck(DECK_NUM.DECK_POWERWARFARE);

        foreach (var deckPos in currentDeck.CharacterList)
        {
            CharData slotData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(deckPos.Value);

            if (slotData == null)
            {
                continue;
            }

            for (int i = 0; i < buffTableData.buffCharGroupIndexs.Count; i++)
            {
                if (slotData.tableData.groupIndex == buffTableData.buffCharGroupIndexs[i])
                {
                    Singleton<WorldData>.Instance.m_playerData.m_powerWarfareData.IncreaseStatus.Add(Util.GetStatTypeByCondition(buffTableData.buffCharStatTypes[i]), buffTableData.buffCharStatValues[i]);
                    m_spBuffCharacter[i].color = Color.white;
                    m_lbIncreaseStat[i].color = Color.green;
                }
            }
        }
    }

    /// <summary>
    /// Values start at 1 so the int kept in m_selectDifficulty and in player prefs casts straight
    /// to a level.
    /// </summary>
    private enum DIFFICULT_LEVEL
    {
        EASY = 1,
        NORMAL = 2,
        DIFFICULT = 3,
    }

    /// <summary>
    /// Widgets of one difficulty button, bound in UiInit and filled by GetDifficultyReward and
    /// SetDifficultyUIChange.
    /// </summary>
    private class PowerWarfareInfoSlot
    {
        public NoblessButton m_btn;
        public UILabel m_lbGetScore;
        public UISprite m_spMark;
        public UISprite m_spRewardIcon;
        public UILabel m_lbRewardAmount;

        public UISprite sp_BlasonIcon;
        public UILabel lb_getBlasonReward;
    }
}
