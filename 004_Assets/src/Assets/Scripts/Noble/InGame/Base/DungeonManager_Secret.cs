/*
 * Runs a timed secret dungeon that may include helper characters lent by friends. Init marks those
 * helpers with an icon and a yellow bottom effect. LoadPlayCharacters builds the player's team
 * from the current deck, and UpdateTimer counts down from MAX_PLAY_TIME and ends the stage at
 * zero. On a successful end, SendEnd reports the dungeon, friend and team. OnReciveEnd then marks
 * each friend as used, grants the rewards, shows the result and finishes after 3 s.
 */
using UnityEngine;
using NobDefine;
using noblesse;
using System.Collections.Generic;

public class DungeonManager_Secret : DungeonManager
{
    /// <summary>
    /// Set once, when 30 s or less remain, so the timer label is turned red only a single time.
    /// </summary>
    bool isTimeColorChange = false;
    // 최대 플레이 시간
    readonly CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat MAX_PLAY_TIME = 180.0f;

    #region Init
    public override void Init()
    {
        if (DialogueManager.isInit)
            DialogueManager.Instance.DestroyUI();

        base.Init();

        // Each helper character's dbIndex gets a friend icon, and any matching team member gets a
        // yellow bottom effect.
        for (int i = 0; i < Singleton<WorldData>.Instance.m_playerData.m_FriendData.m_ListHelpChar.Count; ++i)
        {
            int idx = Singleton<WorldData>.Instance.m_playerData.m_FriendData.m_ListHelpChar[i].data.dbIndex;
            UIManager.ShowSkillUIFriendIcon( idx );

            for (int j = 0; j < m_myCharList.Count; ++j)
            {
                if (m_myCharList[j].CharData.dbIndex == idx)
                    m_myCharList[j].Effect.SetColorBottomEffect(Color.yellow);
            }
        }
    }
    protected override void LoadPlayCharacters()
    {
        // Friend use is allowed only when a dungeon friend is set.
        m_canUseFriend = Singleton<WorldData>.Instance.m_playerData.DungeonFriend != null;

        DeckInfo curDeck = Singleton<WorldData>.Instance.m_playerData.GetCurDeck();
        // Deck positions run from 1 to MAX_DECK_COUNT, and empty slots (index 0 or below) are
        // skipped.
        for (int i = 1; i <= Constant.MAX_DECK_COUNT; ++i)
        {
            // 1번의 경우 리더니 확실하게 존재한다고 생각
            int idx = curDeck.CharacterList[(DECK_POS)i];
            if (idx <= 0)
                continue;

            CharData charData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(idx);

            // If a character is not owned by the player, it is looked up among the friend helper
            // characters; if neither has it, the slot is skipped.
            if (charData == null)
                charData = Singleton<WorldData>.Instance.m_playerData.m_FriendData.GetHelpCharData(idx);
            if (charData == null)
                continue;

            GameObject obj = LoadChar(charData);
            obj.tag = "Player";

            CharacterBase charController = obj.gameObject.AddComponent<CharacterBase>();

            var firstWaypos = MapManager.GetWayPosition(0, 0);
            var startDir = MapManager.GetStartDirection();

            charController.Init(charData, TEAM_TYPE.MYTEAM, this, false);
            charController.Transform.forward = startDir;
            charController.DeckPos = (DECK_POS)i;
            // GetDeckPosition 에 가서 Dungeon의 PathCount 값으로 체크하고 있기 때문에
            // gap를 5, 1, 2 로 처리하고 위치를 바꿀 수는 없고, 색적거리를 상대적으로 기존보다 넓게 조절
            charController.Position = GetDeckPosition(firstWaypos, startDir, charController.DeckPos, 2.0f);
            charController.Transform.forward = startDir;
            CharacterStat stat = charController.Stat;
            // Doubling the search range makes up for the wider spacing of 2.0 passed to
            // GetDeckPosition.
            stat.SearchRange = stat.SearchRange * 2.0f;
            m_myCharList.Add(charController);
        }
    }
    #endregion
    /// <summary>
    /// Replaces the base timer with a countdown and pauses while the timer is off or frozen.
    /// Example: at 155 s of play, 25 s remain, so the label turns red; at 180 s or more it shows 0
    /// and the stage ends.
    /// </summary>
    public override void UpdateTimer(float deltaTime)
    {
        if (m_isTimer == false || m_isFreeze == true)
            return;

        m_playTime += deltaTime;
        float remainTime = MAX_PLAY_TIME - m_playTime;

        if (remainTime <= 0)
        {
            UIManager.UpdateTimer(0);

            SetState(DUNGEON_STATE.END);
        }
        else
        {
            if (remainTime <= 30 && !isTimeColorChange)
            {
                isTimeColorChange = true;
                UIManager.GetTimerLabel().color = Color.red;
            }

            UIManager.UpdateTimer(remainTime);

            // A hold with a release time greater than zero ends once play time reaches that time.
            if (IsHold && m_releaseHoldTime > 0f && m_playTime >= m_releaseHoldTime)
                SetHold(false);
        }
    }

    #region NetWork
    /// <summary>
    /// Sends the last played dungeon index, the friend uid used, the current deck number and any
    /// event quests cleared by this dungeon.
    /// </summary>
    protected override void SendEnd()
    {
        int dungeonId = Singleton<WorldData>.Instance.m_playerData.m_StageData.GetCurModeInfo().RecentIdx;

        Req msgBody = new Req();
        msgBody.protocol = Protocol.name.END_SECRET_DUNGEON;
        msgBody.end_secret_dungeon = new noblesse.Packet.EndSecretDungeon.Req();
        msgBody.end_secret_dungeon.event_info = new Common.EventQuestAction();

        List<Common.EventQuestAction.UpdateAction> eventList = Singleton<EventQuestManager>.Instance.GetEventQuestClearList(Quest_ActionType.QUEST_TYPE_SECRET_DUNGEON_CLEAR);
        if (eventList.Count == 0)
            msgBody.end_secret_dungeon.event_info.event_update = false;
        else
        {
            msgBody.end_secret_dungeon.event_info.event_update = true;
            msgBody.end_secret_dungeon.event_info.update_list.AddRange(eventList);
        }

        msgBody.end_secret_dungeon.friend_uid = Singleton<WorldData>.Instance.m_playerData.m_StageData.CurSecretFriendUid;
        msgBody.end_secret_dungeon.dungeon_id = dungeonId;
        msgBody.end_secret_dungeon.team_index = (int)Singleton<WorldData>.Instance.m_playerData.CurDeckNum();

        Singleton<NetWork.NetworkManager>.Instance.Send(msgBody, OnReciveEnd, OnFailedEnd, true);
    }
    protected override void OnReciveEnd(noblesse.Ack res)
    {
        base.OnReciveEnd(res);
        PlayerData pd = Singleton<WorldData>.Instance.m_playerData;

        // 이벤트 처리
        Singleton<EventQuestManager>.Instance.SetEventQuestClearData(1);

        // 여기로 넘어 온 경우는 시크릿 던전에 성공한 경우
        Singleton<WorldData>.Instance.m_playerData.m_questData.UpdateCount(Quest_ActionType.QUEST_TYPE_SECRET_DUNGEON_CLEAR);


        // 친구 사용 표시
        List<int> playerUIDs = pd.m_FriendData.GetHelpPlayerUIDs();
        for (int i = 0; i < playerUIDs.Count; ++i)
        {
            // Uid 0 is skipped; each other helper's owner is reported to the server and recorded
            // locally as used.
            if (playerUIDs[i] != 0)
            {
                SendUseFriend(playerUIDs[i]);
                pd.m_FriendData.SuccessUseFriend(playerUIDs[i]);
            }
        }

        noblesse.Packet.EndSecretDungeon.Ack packet = res.end_secret_dungeon;
        ProcessResultReward(packet.reward_list);

        UIManager.ShowResultSecret((bool)m_isWin, packet );

        // OnFinish runs 3 s after the result screen is shown.
        Invoke("OnFinish", 3f);
    }
    #endregion
}
