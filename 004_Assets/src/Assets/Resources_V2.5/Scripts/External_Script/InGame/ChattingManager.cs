/*
 * Routes chat for the game by holding the single registered chat window, storing every incoming
 * message in WorldData.dic_Chat, and passing matching messages on to the window and the event
 * preview. It also builds system messages that are shown locally and sent to the server. Init runs
 * once, guarded by the singleton init flag. It restores the saved channel and starts the chat
 * connection, and also starts the guild connection when the player is in a guild. Update polls the
 * connection queues no more often than every 0.2 seconds of real time and pings every 30 seconds.
 * Pausing ends the game session, and resuming reconnects both connections.
 */
using UnityEngine;


public class ChattingManager : Singleton<ChattingManager>
{
    WindowChatting m_chatWindow;
    public EventPreview eventPreview;

    //최적화를 위해 패킷 지연 처리한다.
    const float PROCESS_DELAY = 0.2f;
    const float PINGCHECK_DELAY = 30f;

    float m_lastProcessTime = 0f;    //마지막 처리 시간
    float m_lastPingCheckTime = 0f;  //마지막 핑 체크 시간

    /// <summary>
    /// 999 is the default used when no channel has been saved.
    /// </summary>
    public int m_curChannel = 999;

    /// <summary>
    /// Set on pause, so the reconnect on resume only happens after a pause that this object has
    /// seen.
    /// </summary>
    bool bPaused = false;

    public override void Init()
    {
        //메세지창은 여러 명이 사용할 수 없으므로 하나의 메세지창을 Singleton상태로 관리하면서
        //등록하고 보여주거나 등록취소해서 참조만 하면 되도록 한다.

        if (Singleton<ChattingManager>.isInit == false)
        {
            base.Init();

            m_curChannel = BetterPlayerPrefs.GetInt(PlayerPrefsDefine.prefixChatChannel, 999);

			Singleton<TCPNetwork>.Instance.start_network();

            if (Singleton<WorldData>.Instance.m_playerData.m_guildData.RegisterGuild > 0)
                Singleton<GarmunTCPNetwork>.Instance.start_network();

            // Both timers start from init time, so the first queue processing and the first ping
            // each wait a full interval after Init.
            m_lastProcessTime = Time.realtimeSinceStartup;
            m_lastPingCheckTime = Time.realtimeSinceStartup;
        }
		
		
    }

    public void RegisterChattingWindow(WindowChatting window)
    {
		
        // A null window is ignored, so this method cannot clear a window that is already
        // registered.
        if (null != window)
            m_chatWindow = window;
		
    }

    public void Show()
    {
        if (null == m_chatWindow)
            return;

        // The window stays hidden until every tutorial is complete.
        if (false == Singleton<TutorialManager>.Instance.IsAllComplete())
            return;

        m_chatWindow.Show();
    }

    public void Close()
    {
        if (null == m_chatWindow)
            return;

        m_chatWindow.Close();
    }

    public bool IsOpenedChattingWindow()
    {
        if (null != m_chatWindow)
            return m_chatWindow.IsOpened();

        return false;
    }

    public void Add(ChatMsgStruct cms, bool showPreview)
    {
        // The key is the current count, so after 5 messages the next one is stored under 5 and
        // keys run 0, 1, 2 as long as entries are only added.
        int key = WorldData.dic_Chat.Count;
        WorldData.dic_Chat.Add(key, cms);

        // The message is stored even when no window is registered. It just isn't shown.
        if (null == m_chatWindow)
            return;

        // Notice and ALL windows accept every chat type, and any other window accepts only its own
        // type.
        NobDefine.CHAT_TYPE windowType = m_chatWindow.GetChatType();

        //다른 채팅의 메세지는 받지 않는다.
        if (windowType.Equals(NobDefine.CHAT_TYPE.NoticeChat) || windowType.Equals(NobDefine.CHAT_TYPE.ALL) || windowType.Equals(cms.chatType))
        {
            m_chatWindow.SetReceiveMessage(cms);

            if (showPreview)
            {
                string showMsg = cms.chatMsg;
                bool showEventPreview = true;
                //연맹 메세지에서 다른 연맹 정보가  들어오면 이벤트 프리뷰에 표시하지 않는다.
                if (cms.chatType == NobDefine.CHAT_TYPE.GarmunChat)
                {
                    // For guild chat, the name between the brackets in the text must equal the
                    // player's own guild name, or the preview is skipped.
                    if (false == Singleton<WorldData>.Instance.m_playerData.m_guildData.GetGarmunData().garmunName.Equals(ChattingManager.GetGarmunName(cms.chatMsg)))
                        showEventPreview = false;
                }


                if (showEventPreview && null != eventPreview)
                {
                    // The preview takes the window's last message, which is the one
                    // SetReceiveMessage just received.
                    eventPreview.ShowMsg(m_chatWindow.GetLastMessage());
                }
            }
        }
    }

    public void ShowCurChannelMsg(int channel)
    {
        if (null == m_chatWindow)
            return;
        
        m_chatWindow.SetCurChannel(channel);
    }

    public static string GetGarmunName(string msg)
    {
        if (string.IsNullOrEmpty(msg))
            return string.Empty;

        // For "[Lions] hi", start is 0 and end is 6, so Substring(1, 5) gives "Lions".
        int start = msg.IndexOf('[');
        int end = msg.IndexOf(']');

        return msg.Substring(start + 1, end - start - 1 );
    }

    /// <summary>
    /// isCharacter chooses whether Idx is read from the character table or the item table. The
    /// message is added locally with a preview and then sent to the server with the same fields.
    /// Nothing happens when no window is registered.
    /// </summary>
    public void Send_CS_SystemMessage(NobDefine.CHAT_GETPAPH path, bool isCharacter, int Idx, ItemData itemData = null, string mailInfo = "")
    {
        if (null == m_chatWindow)
            return;

		//sys 메시지 입력
		ChatMsgStruct cms;
        PlayerData pd = Singleton<WorldData>.Instance.m_playerData;
        // The player label is the battle title, then a space, then the nickname.
        string playerInfo = Util.CombineString(new string[] { pd.FierceBattleTitle," ",pd.NickName});
        if (isCharacter)
        {
            NobTableData.CharTableData charData = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(Idx);
            // The character category is cast to ITEM_CATEGORY for the local message, while the raw
            // value is sent to the server.
            cms = new ChatMsgStruct(NobDefine.CHAT_TYPE.SystemChat, string.Empty, playerInfo, path, (NobDefine.ITEM_CATEGORY)charData.category, charData.tableIndex, itemData, mailInfo); 
			Add(cms, true);
			Singleton<SendHandler>.Instance.CS_CHAT_MSG(2, charData.tableIndex, charData.category, (int)path, playerInfo, string.Empty, itemData, mailInfo);

        }
        else
        {
            NobTableData.ItemTableData itemData2 = Singleton<WorldData>.Instance.m_tableLoader.GetItemData(Idx);

            cms = new ChatMsgStruct(NobDefine.CHAT_TYPE.SystemChat, string.Empty, playerInfo, path, itemData2.category, itemData2.tableIndex, itemData, mailInfo);
			Add(cms, true);
			Singleton<SendHandler>.Instance.CS_CHAT_MSG(2, itemData2.tableIndex, (int)itemData2.category, (int)path, playerInfo, string.Empty, itemData, mailInfo);
        }
        
    }

    void OnApplicationPause(bool pause)
    {
        if (pause)
        {
            bPaused = true;
            
            // On pause, the server is told that the game has ended.
            Singleton<SendHandler>.Instance.CS_GAME_END();
        }
        else if(bPaused)
        {
			bPaused = false;
            // Each connection is dropped and then restarted. The guild connection is restarted
            // whether or not the player is in a guild.
            Singleton<TCPNetwork>.Instance.Disconnect();
            Singleton<TCPNetwork>.Instance.start_network();

            Singleton<GarmunTCPNetwork>.Instance.Disconnect();
            Singleton<GarmunTCPNetwork>.Instance.start_network();
        }
    }

    void Update()
    {
        // Update does nothing until both player data and guild data exist.
        if (Singleton<WorldData>.Instance.m_playerData == null || Singleton<WorldData>.Instance.m_playerData.m_guildData == null)
            return;

        // Guild membership is read every frame, so joining or leaving a guild changes which queues
        // are processed and pinged.
        bool isGuildChatOn = Singleton<WorldData>.Instance.m_playerData.m_guildData.RegisterGuild > 0;

		float realtime = Time.realtimeSinceStartup;

        //처리가 있고 충분한 시간이 지나면 네트워크 패킷 처리한 
        if (realtime - m_lastProcessTime > PROCESS_DELAY)
        {
            Singleton<TCPNetwork>.Instance.ProcessQueue();
            if(isGuildChatOn) Singleton<GarmunTCPNetwork>.Instance.ProcessQueue();
            m_lastProcessTime = realtime;
        }

        //핑 체크 처리, 채팅서버와 게임서버-길드서버가 다른 서버에 접속되어 있을 경우 핑체크 처리
        if (realtime - m_lastPingCheckTime > PINGCHECK_DELAY)
        {
            Singleton<TCPNetwork>.Instance.PingCheck();
            if(isGuildChatOn) Singleton<GarmunTCPNetwork>.Instance.PingCheck();
            m_lastPingCheckTime = realtime;
		}
	}
}
