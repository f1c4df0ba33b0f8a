/*
 * Handles visiting another player's lobby and the actions started from that visit: a friend
 * request or a friendship battle. OnVisit stores the target's nickname, level and user id on the
 * window and sends a visit request; on success, the reply picks the leader hero, opens the visit
 * UI and loads the friend's characters. Later actions read those stored values, so OnVisit or
 * StartFriendBattle must set them first.
 */
using System;
using noblesse;
using static noblesse.Common;
using static noblesse.Define;
using UnityEngine;
using static noblesse.Packet;


public class FriendVisit : WindowBase
{
    /// <summary>
    /// Set in Init and cleared in OnDestroy, so it is null before the window is initialised and
    /// after it is destroyed.
    /// </summary>
    public static FriendVisit Instance = null;

    private Transform m_transform = null;
    private string m_nickName = null;
    private int m_userLevel = 0;
    private int m_leaderIndex = 0;
    private int m_visitUserDataIndex = 0;

    public string NickName
    {
        get { return m_nickName; }
        set { m_nickName = value; }
    }
    public int UserLevel
    {
        get { return m_userLevel; }
        set { m_userLevel = value; }
    }
    public int LeaderIndex
    {
        get { return m_leaderIndex; }
        set { m_leaderIndex = value; }
    }
    public int VisitUserDataIndex
    {
        get { return m_visitUserDataIndex; }
        set { m_visitUserDataIndex = value; }
    }

    public override void UiInit()
    {
        base.UiInit();
        Init();
    }

    protected override void Draw()
    {
        base.Draw();
    }

	public override void Show()
	{
		base.Show();
		// Marks the lobby as being in visit mode whenever this window is shown.
		LobbyUIManager.Instance.IsVisit = true;
    }
    
    public override void Close()
    {
        base.Close();
    }

    private void Init()
    {
        Instance = this;
        m_transform = this.transform;
    }

    public void OnVisit(string nickName, int userLevel, int userIdx)
    {
        // Visiting oneself is refused by comparing nicknames, before any state changes or any
        // request is sent.
        if (nickName.Equals(Singleton<WorldData>.Instance.m_playerData.NickName))
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_752"));
            return;
        }

        NickName = nickName;
        UserLevel = userLevel;
        VisitUserDataIndex = userIdx;
        noblesse.Req req = new noblesse.Req();
        req.protocol = Protocol.name.VISIT_USER;
        req.visit_user = new noblesse.Packet.VisitUser.Req();
        req.visit_user.target_uid = VisitUserDataIndex;

        // The same handler is passed twice, so success and failure replies both go through the
        // result checks in ReceiveVisitUser.
        NetWork.NetworkManager.Instance.Send(req,
            ReceiveVisitUser,
            ReceiveVisitUser, true);
    }

    private void ReceiveVisitUser(noblesse.Ack res)
    {
        Result.tag resultResult = res.result;
        if (resultResult == Result.tag.SUCCESS)
        {
            // The leader is the hero whose item uid equals the reply's leader uid, and that hero's
            // table id becomes LeaderIndex. If no hero matches, LeaderIndex keeps its earlier
            // value.
            for (int i = 0; i < res.visit_user.user_info.hero_info.Count; i++)
            {
                if (res.visit_user.user_info.hero_info[i].item_uid == res.visit_user.user_info.reader_uid)
                {
                    LeaderIndex = res.visit_user.user_info.hero_info[i].item_id;
                }
            }

            LobbyUIManager.Instance.Open(NobDefine.UI_Type.FriendVisit);
            LobbyUIManager.Instance.lobbyBackgroundManager.LoadFriendCharacter(res.visit_user.user_info.hero_info);
            EventLobbyProfile.Instance.SetVisitUserData(UserLevel, NickName, LeaderIndex, res.visit_user.profile);
            // Hides the player's own character object, so only the friend's characters loaded
            // above remain in the lobby.
            LobbyUIManager.Instance.characterObjectManager.SetActive(false);
        }
        else if (resultResult == Result.tag.USER_NOT_FOUND)
        {
            // Failed visits reset the stored user id and leader to 0, so later actions don't see
            // the failed target.
            VisitUserDataIndex = 0;
            LeaderIndex = 0;
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_460"));
        }
        else
        {
            VisitUserDataIndex = 0;
            LeaderIndex = 0;
            Singleton<NetWork.NetworkManager>.Instance.OnHandleNetworkError(res);
        }
    }

    void OnDestroy()
    {
        Instance = null;
    }

    private void ShowFriendProfile()
    {
        // Returns without opening anything when the leader id has no character table row.
        NobTableData.CharTableData charData = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(LeaderIndex);
        if (null == charData)
            return;

        LobbyUIManager.Instance.characterObjectManager.LoadCharacter(charData, new Vector3(-255, -220, -1), Vector3.one, 0);
        LobbyUIManager.Instance.Open(NobDefine.UI_Type.Profile);
        LobbyUIManager.Instance.characterObjectManager.SetActive(true);
    }

    private void OnUserChattingOut()
    {
    }

    private void SendFriendRequest()
    {
        // Both checks run locally before any request, so a full friend list or an existing
        // friendship only shows a toast.
        if (Singleton<WorldData>.Instance.m_playerData.m_FriendData.GetMyFriendList().Count >= NobDefine.Constant.MAX_FRIEND_COUNT)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_941"));
            return;
        }

        if (Singleton<WorldData>.Instance.m_playerData.m_FriendData.IsAlreadyFriend(m_visitUserDataIndex))
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_942"));
            return;
        }

        noblesse.Req req = new noblesse.Req();
        req.protocol = Protocol.name.FRIEND_COMMAND;
        req.friend_command = new noblesse.Packet.FriendCommand.Req();
        req.friend_command.command = noblesse.Define.FriendCommand.FRIEND_COMMAND_REQUEST;
        req.friend_command.target_uid = m_visitUserDataIndex;

        NetWork.NetworkManager.Instance.Send(req,
            this.ReceiveFriendRequest,
            this.ReceiveFriendRequest,
            true);
    }

    private void ReceiveFriendRequest(noblesse.Ack res)
    {

        Result.tag result = res.result;

        // Each known result shows its own toast. FRIEND_ALREADY and FRIEND_FULL reuse the text of
        // the local full-list check, and any other result goes to the general network error
        // handler.
        if (result == Result.tag.SUCCESS)
        {
            CommonMsgBox.ShowToastMessageByStringKey("ToastMsg_1002");
            return;
        }
        else if (result == Result.tag.FRIEND_ALREADY)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_941"));
            return;
        }
        else if (result == Result.tag.FRIEND_FULL_TARGET_WAIT)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_978"));
            return;
        }
        else if (result == Result.tag.FRIEND_FULL_TARGET)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_979"));
            return;
        }
        else if (result == Result.tag.FRIEND_FULL)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_941"));
            return;
        }
        else
        {
            Singleton<NetWork.NetworkManager>.Instance.OnHandleNetworkError(res);
            return;
        }
    }

    private void OnClickFriendBattle() {
        StartFriendBattle(NickName, UserLevel, VisitUserDataIndex);
    }

    /// <summary>
    /// Takes its target as arguments, so it can start a battle without a prior visit. Only the
    /// nickname and level are stored, because OnFriendBattle needs them to build the opponent's
    /// info.
    /// </summary>
    public void StartFriendBattle(string nickName, int level, int userIndex)
    {
        if (nickName.Equals(Singleton<WorldData>.Instance.m_playerData.NickName))
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_5490"));
            return;
        }

        if (Singleton<WorldData>.Instance.m_playerData.GetCurDeckEmpty())
        {
            string strContent = LanguageManager.GetText("UiText_923");
            CommonMsgBox.ShowMsgBox(ButtonType.ONEBUTTON, strContent, 26, null, "CloseWindow", null, "CloseWindow");
            return;
        }

        NickName = nickName;
        UserLevel = level;
        noblesse.Req req = new noblesse.Req();
        req.protocol = Protocol.name.FRIEND_SHIP_FIGHT;
        req.friend_ship_fight = new noblesse.Packet.FriendShipFight.Req();
        req.friend_ship_fight.target_uid = userIndex;

        NetWork.NetworkManager.Instance.Send(req, this.OnFriendBattle);
    }

    private void OnFriendBattle(noblesse.Ack res)
    {
        // Clears any buff flag, then builds the opponent from the stored nickname and level plus
        // the reply's data, using the opponent's main deck.
        Singleton<WorldData>.Instance.m_playerData.BuffFlag = NobDefine.Buff_Flag.None;
        FriendInfo friendInfo = new FriendInfo();
        friendInfo.nick_name = NickName;
        friendInfo.lv = UserLevel;

        noblesse.Packet.FriendShipFight.Ack resData = res.friend_ship_fight;
        Singleton<WorldData>.Instance.m_enemyData.SetPlayerPvpData(friendInfo, resData);
        Singleton<WorldData>.Instance.m_enemyData.SetDeckNum(NobDefine.DECK_NUM.DECK_MAIN);
        StageData stageData = Singleton<WorldData>.Instance.m_playerData.m_StageData;
        stageData.CurMode = DungeonMode.PVP_MODE;
        // Stage data is switched to PVP mode and flagged as a friend battle; the last info set
        // here is read back at once to get the scene to load.
        stageData.SetLastInfo(DungeonMode.PVP_MODE, 2001);
        stageData.SetRecentInfo(DungeonMode.PVP_MODE, 2001);
        stageData.IsFriendBattle = true;
        string sceneName = stageData.GetInfo(DungeonMode.PVP_MODE).LastInfo.sceneName;
        // The scene loads in a coroutine run on the WorldData singleton, not on this window.
        Singleton<WorldData>.Instance.StartCoroutine(Singleton<WorldData>.Instance.LoadScene(sceneName));
        
    }
    
}
