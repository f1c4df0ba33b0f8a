/*
 * Runs a story-mode dungeon. On start it sets up reward monsters and lays out account buff
 * buttons. On finish it reports the result to the server and applies the reply. SendEnd gathers
 * pending event-quest actions of six kinds into m_updateActionList and sends them with the star
 * count, deck and stage id. OnReciveEnd walks that same list to advance achievement (QUEST) or
 * guide (COVENANT) counters, then records the clear, level, experience and rewards, so SendEnd
 * must fill the list before the reply is handled.
 */
using System.Collections;
using System.Collections.Generic;
using NetWork;
using noblesse;
using static noblesse.Common;
using static noblesse.Define;
using NobDefine;
using NobTableData;
using UnityEngine;

public class DungeonManager_Story : DungeonManager
{
    /// <summary>
    /// base.Init runs first; the reward monsters are set next and the account buff buttons are
    /// drawn last.
    /// </summary>
    public override void Init()
    {
        base.Init();
        SetRewardMonster();
        UpdateAccountBuffList();
    }

    /// <summary>
    /// Rebuilds the account buff buttons from the player's refreshed buff list and stops early if
    /// that list is null.
    /// </summary>
    public void UpdateAccountBuffList()
    {
        Dictionary<int, AccountBuffData> accountBuffList = WorldData.Instance.m_playerData.UpdateAccountBuffList();
        if (accountBuffList == null)
        {
            return;
        }

        Transform grid = UIManager.GetAccountBuffGrid();
        // The grid sits at y 250 when the player has no buff flag and 54 units lower, at y 196,
        // when a flag is set, so the buttons leave room for whatever that flag adds.
        if (WorldData.Instance.m_playerData.BuffFlag.Equals(Buff_Flag.None))
        {
            grid.localPosition = new Vector3(-610, 250, 0);
        }
        else
        {
            grid.localPosition = new Vector3(-610, 196, 0);
        }
        // i counts only the buttons actually created, so skipped buffs leave no gap. For example,
        // with entries Guild, A and B, A gets slot 0 and B gets slot 1.
        int i = 0;
        foreach (var item in accountBuffList)
        {
            // Buffs with no table data are skipped, as are Guild, PlayerSkill and Package buffs,
            // so only the remaining account buff types get a button here.
            if (item.Value.tableData == null ||
                item.Value.tableData.buffType.Equals(AccountBuffType.Guild) ||
                item.Value.tableData.buffType.Equals(AccountBuffType.PlayerSkill) ||
                item.Value.tableData.buffType.Equals(AccountBuffType.Package))
            {
                continue;
            }

            // The prefab is loaded and instantiated once for each shown buff, and Show places the
            // new button under the grid at slot i.
            GameObject prefab = ResourcesLoader.Load("UI/Lobby/AccountBuffBtn") as GameObject;
            AccountBuffBtn script = Object.Instantiate(prefab).GetComponent<AccountBuffBtn>();
            script.Init();
            script.Show(item.Value, grid, i);
            i++;
        }
    }

    /// <summary>
    /// On a failed start the base handling runs first, then the main button comes back and any
    /// continue session is ended.
    /// </summary>
    protected override void OnFailedStart(Ack res)
    {
        base.OnFailedStart(res);
        UIManager.ShowMainButton();
        Singleton<ContinueManager>.Instance.EndContinue(true);
    }

    protected override void SendEnd()
    {
        // Only story mode may send this packet; any other mode logs an error and sends nothing.
        if (Mode != DungeonMode.STORY_MODE)
        {
            Debuger.LogError("is not storymode");
            return;
        }
        Req request = new Req();
        request.protocol = Protocol.name.END_STORY_STAGE;
        request.end_story_stage = new noblesse.Packet.EndStoryStage.Req();

        request.end_story_stage.event_info = new EventQuestAction();
        isAppoint = 0;
        //event
        m_updateActionList.Clear();
        // Each of the six action types is appended only when its clear list is non-empty. The
        // order is stage clear, monster kill, stage clear number, hero get, equip get, subitem
        // get.
        if (!Singleton<EventQuestManager>.Instance.GetEventQuestClearList(Quest_ActionType.QUEST_TYPE_STORY_STAGE_CLEAR).Count.Equals(0))
        {
            m_updateActionList.AddRange(Singleton<EventQuestManager>.Instance.GetEventQuestClearList(Quest_ActionType.QUEST_TYPE_STORY_STAGE_CLEAR));
        }
        if (!Singleton<EventQuestManager>.Instance.GetEventQuestClearList(Quest_ActionType.QUEST_TYPE_MONSTER_KILL).Count.Equals(0))
        {
            m_updateActionList.AddRange(Singleton<EventQuestManager>.Instance.GetEventQuestClearList(Quest_ActionType.QUEST_TYPE_MONSTER_KILL));
        }
        if (!Singleton<EventQuestManager>.Instance.GetEventQuestClearList(Quest_ActionType.QUEST_TYPE_STORY_STAGE_CLEAR_NUMBER).Count.Equals(0))
        {
            m_updateActionList.AddRange(Singleton<EventQuestManager>.Instance.GetEventQuestClearList(Quest_ActionType.QUEST_TYPE_STORY_STAGE_CLEAR_NUMBER));
        }
        if (!Singleton<EventQuestManager>.Instance.GetEventQuestClearList(Quest_ActionType.QUEST_TYPE_HERO_GET).Count.Equals(0))
        {
            m_updateActionList.AddRange(Singleton<EventQuestManager>.Instance.GetEventQuestClearList(Quest_ActionType.QUEST_TYPE_HERO_GET));
        }
        if (!Singleton<EventQuestManager>.Instance.GetEventQuestClearList(Quest_ActionType.QUEST_TYPE_EQUIP_GET).Count.Equals(0))
        {
            m_updateActionList.AddRange(Singleton<EventQuestManager>.Instance.GetEventQuestClearList(Quest_ActionType.QUEST_TYPE_EQUIP_GET));
        }
        if (!Singleton<EventQuestManager>.Instance.GetEventQuestClearList(Quest_ActionType.QUEST_TYPE_SUBITEM_GET).Count.Equals(0))
        {
            m_updateActionList.AddRange(Singleton<EventQuestManager>.Instance.GetEventQuestClearList(Quest_ActionType.QUEST_TYPE_SUBITEM_GET));
        }
        // event_update tells the server whether update_list carries anything; with no pending
        // actions it is false and the list stays empty.
        if (m_updateActionList.Count == 0)
        {
            request.end_story_stage.event_info.event_update = false;
        }
        else
        {
            request.end_story_stage.event_info.event_update = true;
            request.end_story_stage.event_info.update_list.AddRange(m_updateActionList);
        }
        request.end_story_stage.star_cnt = (int) StarCount;
        request.end_story_stage.team_index = (int) WorldData.Instance.m_playerData.CurDeckNum();
        // The stage id is the most recent story stage index, the same value OnReciveEnd later uses
        // for monster counts and the clear-number term.
        request.end_story_stage.stage_id = WorldData.Instance.m_playerData.m_StageData.GetInfo(DungeonMode.STORY_MODE).RecentIdx;
        NetworkManager.Instance.Send(request, OnReciveEnd, OnFailedEnd, true);
    }

    /// <summary>
    /// Applies the server reply. Each action sent in SendEnd advances a counter. Achievement
    /// counters use QUEST actions and guide counters use COVENANT actions. Then the clear, level,
    /// experience, stamina, rewards and the result screen are handled.
    /// </summary>
    protected override void OnReciveEnd(Ack res)
    {
        base.OnReciveEnd(res);
        // Both holders are taken from the player data once, and every branch below changes their
        // EventInfo.action_cnt and isReward in place.
        AchieveEventInfo achieveEventInfo = WorldData.Instance.m_playerData.AchieveInfo;
        GuideEventInfo guideEventInfo = WorldData.Instance.m_playerData.GuideInfo;
        for (int i = 0; i < m_updateActionList.Count; i++)
        {
            EventQuestAction.UpdateAction item = m_updateActionList[i];
            // Only the table row's Terms picks the branch; actions whose goal_index has no table
            // row are skipped.
            AchieveEventTableData eventData = WorldData.Instance.m_tableLoader.GetAchieveEventTableData(item.goal_index);
            if (eventData == null)
            {
                continue;
            }

            if (item.goal_type == (int)Item_Category.QUEST)
            {
                // Each branch follows one pattern: raise action_cnt, then compare it with the
                // holder's own tableData.TermsAmount. At or above the target, EventShow fires only
                // if isReward was still false, and isReward becomes true. Below it, isReward is
                // false. For example, count 4 with target 5: one clear makes 5, the notice shows
                // and isReward turns true. The next clear makes 6 with no second notice.
                if (eventData.Terms == Quest_ActionType.QUEST_TYPE_STORY_STAGE_CLEAR)
                {
                    ++achieveEventInfo.EventInfo.action_cnt;
                    if (achieveEventInfo.EventInfo.action_cnt >= achieveEventInfo.tableData.TermsAmount)
                    {
                        if (!achieveEventInfo.isReward)
                        {
                            Singleton<NaviManager>.Instance.EventShow(achieveEventInfo.tableData);
                        }
                        achieveEventInfo.isReward = true;
                    }
                    else
                    {
                        achieveEventInfo.isReward = false;
                    }
                }
                else if (eventData.Terms == Quest_ActionType.QUEST_TYPE_MONSTER_KILL)
                {
                    // Kills are not counted one by one; the whole monsterAmount of the map at the
                    // most recent story stage is added at once.
                    MapInfoData map = WorldData.Instance.m_tableLoader.GetMapInfoData(
                        WorldData.Instance.m_playerData.m_StageData.GetInfo(
                            DungeonMode.STORY_MODE).RecentIdx);
                    achieveEventInfo.EventInfo.action_cnt += map.monsterAmount;
                    if (achieveEventInfo.EventInfo.action_cnt >= achieveEventInfo.tableData.TermsAmount)
                    {
                        if (!achieveEventInfo.isReward)
                        {
                            Singleton<NaviManager>.Instance.EventShow(achieveEventInfo.tableData);
                        }
                        achieveEventInfo.isReward = true;
                    }
                    else
                    {
                        achieveEventInfo.isReward = false;
                    }
                }
                else if (eventData.Terms == Quest_ActionType.QUEST_TYPE_STORY_STAGE_CLEAR_NUMBER)
                {
                    // The clear-number term is not cumulative: action_cnt is overwritten with the
                    // most recent stage index, so reaching stage index N meets any target up to N.
                    achieveEventInfo.EventInfo.action_cnt = 
                        WorldData.Instance.m_playerData.m_StageData.GetInfo(DungeonMode.STORY_MODE).RecentIdx;
                    if (achieveEventInfo.EventInfo.action_cnt >= achieveEventInfo.tableData.TermsAmount)
                    {
                        if (!achieveEventInfo.isReward)
                        {
                            Singleton<NaviManager>.Instance.EventShow(achieveEventInfo.tableData);
                        }
                        achieveEventInfo.isReward = true;
                    }
                    else
                    {
                        achieveEventInfo.isReward = false;
                    }
                }
                else if (eventData.Terms == Quest_ActionType.QUEST_TYPE_HERO_GET)
                {
                    // Each reward entry flagged is_character counts as one hero gained.
                    int count = 0;
                    for (int j = 0; j < res.end_story_stage.reward_list.Count; j++)
                    {
                        if (res.end_story_stage.reward_list[j].is_character)
                        {
                            ++count;
                        }
                    }
                    achieveEventInfo.EventInfo.action_cnt += count;
                    if (achieveEventInfo.EventInfo.action_cnt >= achieveEventInfo.tableData.TermsAmount)
                    {
                        if (!achieveEventInfo.isReward)
                        {
                            Singleton<NaviManager>.Instance.EventShow(achieveEventInfo.tableData);
                        }
                        achieveEventInfo.isReward = true;
                    }
                    else
                    {
                        achieveEventInfo.isReward = false;
                    }
                }
                else if (eventData.Terms == Quest_ActionType.QUEST_TYPE_EQUIP_GET)
                {
                    int count = 0;
                    for (int j = 0; j < res.end_story_stage.reward_list.Count; j++)
                    {
                        // Only non-character rewards with a non-zero item_uid are turned into
                        // ItemData, and only those whose table inventory type is Item are counted.
                        if (!res.end_story_stage.reward_list[j].is_character &&
                            res.end_story_stage.reward_list[j].item_uid != 0)
                        {
                            ItemData data = new ItemData(res.end_story_stage.reward_list[j]);
                            if (data.tableData.inventoryType == INVENTORY_TYPE.Item)
                            {
                                ++count;
                            }
                        }
                    }
                    achieveEventInfo.EventInfo.action_cnt += count;
                    if (achieveEventInfo.EventInfo.action_cnt >= achieveEventInfo.tableData.TermsAmount)
                    {
                        if (!achieveEventInfo.isReward)
                        {
                            Singleton<NaviManager>.Instance.EventShow(achieveEventInfo.tableData);
                        }
                        achieveEventInfo.isReward = true;
                    }
                    else
                    {
                        achieveEventInfo.isReward = false;
                    }
                }
                else if (eventData.Terms == Quest_ActionType.QUEST_TYPE_SUBITEM_GET)
                {
                    int count = 0;
                    for (int j = 0; j < res.end_story_stage.reward_list.Count; j++)
                    {
                        // The subitem count uses the same filter as the equip branch but counts
                        // entries whose inventory type is SubItem.
                        if (!res.end_story_stage.reward_list[j].is_character &&
                            res.end_story_stage.reward_list[j].item_uid != 0)
                        {
                            ItemData data = new ItemData(res.end_story_stage.reward_list[j]);
                            if (data.tableData.inventoryType == INVENTORY_TYPE.SubItem)
                            {
                                ++count;
                            }
                        }
                    }
                    achieveEventInfo.EventInfo.action_cnt += count;
                    // In this branch reaching the target sets isReward without calling EventShow.
                    if (achieveEventInfo.EventInfo.action_cnt >= achieveEventInfo.tableData.TermsAmount)
                    {
                        achieveEventInfo.isReward = true;
                    }
                    else
                    {
                        achieveEventInfo.isReward = false;
                    }
                }
            }
            else if (item.goal_type == (int)Item_Category.COVENANT)
            {
                if (eventData.Terms == Quest_ActionType.QUEST_TYPE_STORY_STAGE_CLEAR)
                {
                    ++guideEventInfo.EventInfo.action_cnt;
                    if (guideEventInfo.EventInfo.action_cnt >= guideEventInfo.tableData.TermsAmount)
                    {
                        // This check reads isReward through WorldData's GuideInfo, while later
                        // branches read it from the local guideEventInfo.
                        if (!WorldData.Instance.m_playerData.GuideInfo.isReward)
                        {
                            Singleton<NaviManager>.Instance.EventShow(guideEventInfo.tableData);
                        }
                        guideEventInfo.isReward = true;
                    }
                    else
                    {
                        guideEventInfo.isReward = false;
                    }
                }
                else if (eventData.Terms == Quest_ActionType.QUEST_TYPE_MONSTER_KILL)
                {
                    MapInfoData map = WorldData.Instance.m_tableLoader.GetMapInfoData(
                        WorldData.Instance.m_playerData.m_StageData.GetInfo(
                            DungeonMode.STORY_MODE).RecentIdx);
                    guideEventInfo.EventInfo.action_cnt += map.monsterAmount;
                    if (guideEventInfo.EventInfo.action_cnt >= guideEventInfo.tableData.TermsAmount)
                    {
                        if (!WorldData.Instance.m_playerData.GuideInfo.isReward)
                        {
                            Singleton<NaviManager>.Instance.EventShow(guideEventInfo.tableData);
                        }
                        guideEventInfo.isReward = true;
                    }
                    else
                    {
                        guideEventInfo.isReward = false;
                    }
                }
                else if (eventData.Terms == Quest_ActionType.QUEST_TYPE_STORY_STAGE_CLEAR_NUMBER)
                {
                    guideEventInfo.EventInfo.action_cnt = 
                        WorldData.Instance.m_playerData.m_StageData.GetInfo(DungeonMode.STORY_MODE).RecentIdx;
                    if (guideEventInfo.EventInfo.action_cnt >= guideEventInfo.tableData.TermsAmount)
                    {
                        if (!WorldData.Instance.m_playerData.GuideInfo.isReward)
                        {
                            Singleton<NaviManager>.Instance.EventShow(guideEventInfo.tableData);
                        }
                        guideEventInfo.isReward = true;
                    }
                    else
                    {
                        guideEventInfo.isReward = false;
                    }
                }
                else if (eventData.Terms == Quest_ActionType.QUEST_TYPE_HERO_GET)
                {
                    int count = 0;
                    for (int j = 0; j < res.end_story_stage.reward_list.Count; j++)
                    {
                        if (res.end_story_stage.reward_list[j].is_character)
                        {
                            ++count;
                        }
                    }
                    guideEventInfo.EventInfo.action_cnt += count;
                    if (guideEventInfo.EventInfo.action_cnt >= guideEventInfo.tableData.TermsAmount)
                    {
                        if (!WorldData.Instance.m_playerData.GuideInfo.isReward)
                        {
                            Singleton<NaviManager>.Instance.EventShow(guideEventInfo.tableData);
                        }
                        guideEventInfo.isReward = true;
                    }
                    else
                    {
                        guideEventInfo.isReward = false;
                    }
                }
                else if (eventData.Terms == Quest_ActionType.QUEST_TYPE_EQUIP_GET)
                {
                    int count = 0;
                    for (int j = 0; j < res.end_story_stage.reward_list.Count; j++)
                    {
                        if (!res.end_story_stage.reward_list[j].is_character &&
                            res.end_story_stage.reward_list[j].item_uid != 0)
                        {
                            ItemData data = new ItemData(res.end_story_stage.reward_list[j]);
                            if (data.tableData.inventoryType == INVENTORY_TYPE.Item)
                            {
                                ++count;
                            }
                        }
                    }
                    guideEventInfo.EventInfo.action_cnt += count;
                    if (guideEventInfo.EventInfo.action_cnt >= guideEventInfo.tableData.TermsAmount)
                    {
                        if (!guideEventInfo.isReward)
                        {
                            Singleton<NaviManager>.Instance.EventShow(guideEventInfo.tableData);
                        }
                        guideEventInfo.isReward = true;
                    }
                    else
                    {
                        guideEventInfo.isReward = false;
                    }
                }
                else if (eventData.Terms == Quest_ActionType.QUEST_TYPE_SUBITEM_GET)
                {
                    int count = 0;
                    for (int j = 0; j < res.end_story_stage.reward_list.Count; j++)
                    {
                        if (!res.end_story_stage.reward_list[j].is_character &&
                            res.end_story_stage.reward_list[j].item_uid != 0)
                        {
                            ItemData data = new ItemData(res.end_story_stage.reward_list[j]);
                            if (data.tableData.inventoryType == INVENTORY_TYPE.SubItem)
                            {
                                ++count;
                            }
                        }
                    }
                    guideEventInfo.EventInfo.action_cnt += count;
                    if (guideEventInfo.EventInfo.action_cnt >= guideEventInfo.tableData.TermsAmount)
                    {
                        if (!guideEventInfo.isReward)
                        {
                            Singleton<NaviManager>.Instance.EventShow(guideEventInfo.tableData);
                        }
                        guideEventInfo.isReward = true;
                    }
                    else
                    {
                        guideEventInfo.isReward = false;
                    }
                }
            }
        }
        // store event                
        WorldData.Instance.m_playerData.m_questData.UpdateCount(Quest_ActionType.QUEST_TYPE_STORY_STAGE_CLEAR, 1, false);
        // The quest monster-kill count grows by RecentInfo.monsterAmount of the most recent story
        // stage; the stage clear count above grows by one.
        WorldData.Instance.m_playerData.m_questData.UpdateCount(Quest_ActionType.QUEST_TYPE_MONSTER_KILL, WorldData.Instance.m_playerData.m_StageData.GetInfo(DungeonMode.STORY_MODE).RecentInfo.monsterAmount, false);

        SetFreeze(false, null);
        MapInfoData mapInfo = MapManager.GetMapInfo();
        // Contents unlocked by this stage are checked only when IsCleared is false.
        if (!IsCleared)
        {
            Singleton<NaviManager>.Instance.CheckContentsByStage(mapInfo.tableIndex);
        }

        PlayerData pd = WorldData.Instance.m_playerData;
        DungeonModeInfo di = pd.m_StageData.GetInfo(DungeonMode.STORY_MODE);

        // The clear is stored under the map's group and table index together with the star count
        // sent in SendEnd.
        pd.m_StageData.AddClearStory(mapInfo.groupIndex, mapInfo.tableIndex, (int)StarCount);
        // This must come before pd.Level is overwritten further down; otherwise the old and new
        // levels would always match and the level-up step would never run.
        if (pd.Level < res.end_story_stage.act_level)
        {
            // On level-up, the story stamina cap becomes the maxEnergy of the new level's account
            // row, and the level reached is logged as an app event.
            int ap = WorldData.Instance.m_tableLoader.GetAccountTableData(res.end_story_stage.act_level).maxEnergy;
            pd.m_ActionPointData.GetActionPointData(ITEM_TYPE.Stamina_Story).maxCount = ap;
            Singleton<SDKManager>.Instance.LogAppEvent("fb_mobile_level_achieved", res.end_story_stage.act_level.ToString());
        }
        // Outside CBT, a special package type is set when the stage being cleared lies past the
        // stored last index and matches one of two content levels.
        if (!ContentsDefine.isCBT)
        {
            // This reads di.LastIdx before SetLastInfo is called for this stage, so it uses the
            // last index held when the reply arrived.
            if (di.LastIdx < mapInfo.tableIndex)
            {
                if (mapInfo.tableIndex == CONTENT_LEVEL.package_pop_6_min)
                {
                    pd.m_SpecialPackageType = WindowSpecialPackage.type.package_6;
                }
                else if (mapInfo.tableIndex == CONTENT_LEVEL.package_pop_9_min)
                {
                    pd.m_SpecialPackageType = WindowSpecialPackage.type.package_9;
                }
            }
        }
        // Unlike the tower mode, the last story stage is set to this stage with no comparison
        // against the stored value.
        pd.m_StageData.SetLastInfo(DungeonMode.STORY_MODE, mapInfo.tableIndex);
        Singleton<SDKManager>.Instance.LogAppEvent("fb_mobile_clearlevel", mapInfo.tableIndex.ToString());
        pd.Level = res.end_story_stage.act_level;
        pd.Exp = res.end_story_stage.act_exp;
        // Hero experience is applied before the rewards, and both come from the same reply.
        ProcessResultCharExp(res.end_story_stage.hero_exp_list);
        ProcessResultReward(res.end_story_stage.reward_list);
        // The stamina timer is recalculated after the cap may have changed above.
        pd.m_ActionPointData.CalculateLeftTime(ITEM_TYPE.Stamina_Story);
        // A non-zero secret_dungeon_id means a secret dungeon was found; a toast is shown and the
        // id is kept on the player data.
        if (!res.end_story_stage.secret_dungeon_id.Equals(0))
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_133"));
            pd.secret_dungeon_id = res.end_story_stage.secret_dungeon_id;
        }
        UIManager.ShowResultStory(m_isWin, StarCount, res.end_story_stage);
        // Unity's Invoke calls OnFinish by name three seconds after the result screen opens.
        Invoke("OnFinish", 3f);
    }

    /// <summary>
    /// Leaves the dungeon for the main lobby. The gold-shop reservation is stored on the current UI
    /// data and the same value is passed to GoToMain.
    /// </summary>
    private void DungeonAndOpenShopGold()
    {
        Singleton<WorldData>.Instance.m_currentUi.reservationType = LOBBY_RESERVATION_UI_TYPE.SHOP_GOLD;
        DungeonManager.Instance.UIManager.GoToMain(Singleton<WorldData>.Instance.m_currentUi.reservationType);
    }
    /// <summary>
    /// Same as the gold-shop variant, but with the action-point shop reservation.
    /// </summary>
    private void DungeonAndOpenShopAP()
    {
        Singleton<WorldData>.Instance.m_currentUi.reservationType = LOBBY_RESERVATION_UI_TYPE.SHOP_ACTIONPOINT;
        DungeonManager.Instance.UIManager.GoToMain(Singleton<WorldData>.Instance.m_currentUi.reservationType);
    }

    /// <summary>
    /// Shows a toast and then waits three seconds when run as a coroutine; nothing runs after the
    /// wait.
    /// </summary>
    private IEnumerator exitTimer()
    {
        CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_134"));
        yield return new WaitForSeconds(3);
    }

    /// <summary>
    /// Returns the map name up to its last space; for a name "A B C" it returns "A B".
    /// </summary>
    protected override string GetStageMainStr()
    {

        var stageInfo = MapManager.GetMapInfo();

        int index = stageInfo.mapName.LastIndexOf(' ');

        // The index must be greater than zero: with no space (-1) or only a leading space (0), the
        // whole name is returned.
        if( index > 0)
            return stageInfo.mapName.Substring(0, index);

        return stageInfo.mapName;
    }
    /// <summary>
    /// Returns what follows the last space; for "A B C" it returns "C".
    /// </summary>
    protected override string GetStageSubStr()
    {

        var stageInfo = MapManager.GetMapInfo();

        // With no space LastIndexOf gives -1, so index becomes 0 and the whole name is returned; a
        // trailing space gives an empty string.
        int index = stageInfo.mapName.LastIndexOf(' ') + 1;
        
        return  stageInfo.mapName.Substring(index);
    }
}
