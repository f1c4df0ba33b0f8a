/*
 * Keeps one TCP chat connection, frames outgoing packets and turns incoming ones into chat
 * entries. start_network creates the socket and connects asynchronously; once connected, a receive
 * loop runs on socket callbacks, answers heartbeat requests at once and queues every other
 * complete packet. ProcessQueue must then be called to drain that queue through
 * GarmunRecvHandle.ProcPacket, which decodes login results, pongs, chat and notice messages and
 * passes chat and notice entries to ChattingManager. GarmunSendHandle builds request bodies and
 * hands them to Send. PingCheck, called repeatedly, reads m_pingCheck, which the handler sets on a
 * login result or pong, to choose between pinging and reconnecting.
 */
using UnityEngine;
using System.IO;
using System;
using System.Collections;
using System.Net.Sockets;

/// <summary>
/// 가문 채팅용 패킷핸들러
/// </summary>
public class GarmunRecvHandle : Singleton<GarmunRecvHandle>
{
	public GarmunRecvHandle()
	{
	}
	
	public void ProcPacket(PacketHandle recv)
	{
		// A null packet is ignored.
		if (recv == null)
			return;

		switch (recv.m_cmd)
		{
		case GarmunPacketProtocol.SC_LOGIN_RESULT:
			{
				// The login result carries a ushort that is read and discarded. Receiving the
				// packet at all re-arms m_pingCheck, so the next PingCheck sends a ping instead of
				// reconnecting.
				ushort var;
				recv.m_body.Read(out var);
				Singleton<GarmunTCPNetwork>.Instance.m_pingCheck = true;
			}
			break;
		case GarmunPacketProtocol.SC_PONG:
			{
				// A pong re-arms the liveness flag in the same way.
				Singleton<GarmunTCPNetwork>.Instance.m_pingCheck = true;
			}
			break;
		case GarmunPacketProtocol.SC_CHAT_MSG:
			{
                // Fields are read in the order CS_CHAT_MSG writes them: a byte chat type, three
                // ints (item ID, category, give type), then a fixed-width 33-byte nickname field
                // and a 256-byte message field.
                byte type;
                recv.m_body.Read(out type);

                int itemID;
                recv.m_body.Read(out itemID);

                int itemCategory;
                recv.m_body.Read(out itemCategory);

                int giveType;
                recv.m_body.Read(out giveType);

                string nickname;
                recv.m_body.ReadUTF8(out nickname, 33);

                string msg;
                recv.m_body.ReadUTF8(out msg, 256);

                ItemData itemData = null;
                // Option indices follow only for equipment. Four ints are read, and each index the
                // option table does not resolve is skipped, so optionList can end up with fewer
                // than four entries.
                if((NobDefine.ITEM_CATEGORY)itemCategory == NobDefine.ITEM_CATEGORY.Equip)
                {
					itemData = new ItemData(itemID);
                    for(int i = 0; i < 4; ++i)
                    {                        
                        int optionData = 0;
                        recv.m_body.Read(out optionData);

						NobTableData.ItemOptionTableData option = Singleton<WorldData>.Instance.m_tableLoader.GetItemOptionData(optionData);
						if(option != null)
							itemData.optionList.Add(option);
                    }
                }

                // The 64-byte mail field comes after the options, so its position depends on the
                // category read above.
                string mailInfo;
                recv.m_body.ReadUTF8(out mailInfo, 64);
                
                // The nickname field is fixed-width and the decoded string keeps its zero padding;
                // taking the part before the first '\0' drops it. For example, a field holding
                // "abc" followed by 30 zero bytes yields "abc".
                string[] splitNickName = nickname.Split('\0');
                ChatMsgStruct chatString = new ChatMsgStruct((NobDefine.CHAT_TYPE)type, msg, splitNickName[0], (NobDefine.CHAT_GETPAPH)giveType, (NobDefine.ITEM_CATEGORY)itemCategory, itemID, itemData, mailInfo);
                Singleton<ChattingManager>.Instance.Add(chatString, true);
			}
			break;
        case GarmunPacketProtocol.SC_NOTICE_MSG:
            {
                string msg;
                // The notice text is a 256-byte UTF-16 field, so it holds at most 128 characters;
                // it is cut at the first '\0' below.
                recv.m_body.ReadUnicode(out msg, 256);

                string[] splitMsg = msg.Split('\0');
                // Notice entries carry no sender, item or mail data.
                ChatMsgStruct noticeMsg = new ChatMsgStruct(NobDefine.CHAT_TYPE.NoticeChat, splitMsg[0], string.Empty, NobDefine.CHAT_GETPAPH.NONE, NobDefine.ITEM_CATEGORY.NONE, 0, null, string.Empty);
                Singleton<ChattingManager>.Instance.Add(noticeMsg, true);
            }
            break;
		}
	}
}

/// <summary>
/// 가문 채팅용 Send 핸들러
/// </summary>
public class GarmunSendHandle : Singleton<GarmunSendHandle>
{
	public GarmunSendHandle()
	{
	}

	public void CS_LOGIN()
	{
		PacketBody body = new PacketBody();
		Singleton<GarmunTCPNetwork>.Instance.Send(GarmunPacketProtocol.CS_LOGIN, body);
	}

    public void CS_PING()
    {
        PacketBody body = new PacketBody();
        Singleton<GarmunTCPNetwork>.Instance.Send(GarmunPacketProtocol.CS_PING, body);
    }

	public void CS_CHAT_MSG(int type, int itemID, int itemCategory, int giveType, string nickName, string msg, ItemData itemData = null, string mailInfo = "")
	{
		PacketBody body = new PacketBody();
        // This layout must stay in step with the SC_CHAT_MSG reader in
        // GarmunRecvHandle.ProcPacket, field by field and width by width.
        body.Write((byte)type);
        body.Write(itemID);
        body.Write(itemCategory);
        body.Write(giveType);
        body.WriteUTF8(nickName, 33);
        body.WriteUTF8(msg, 256);

        // One int is written per ITEM_OPTION.NUM slot. A slot with no option behind it (no
        // itemData, or an index past the end of optionList) is written as 0.
        for(int i = 0; i < (int)NobDefine.ITEM_OPTION.NUM; ++i)
        {
            if (itemData == null || i >= itemData.optionList.Count)
                body.Write(0);
            else
                body.Write(itemData.optionList[i].tableIndex);
        }

        body.WriteUTF8(mailInfo, 64);

		Singleton<GarmunTCPNetwork>.Instance.Send(GarmunPacketProtocol.CS_CHAT_MSG, body);
	}
	
	public void CS_CHANGE_CHANNEL_NUM(ushort channelNum)
	{
		PacketBody body = new PacketBody();
		// The channel number goes out as a 2-byte ushort.
		body.Write(channelNum);
		
		Singleton<GarmunTCPNetwork>.Instance.Send(GarmunPacketProtocol.CS_CHANGE_CHANNEL_NUM, body);
	}

	public void CS_GAME_END()
	{
		PacketBody body = new PacketBody();
		Singleton<GarmunTCPNetwork>.Instance.Send(GarmunPacketProtocol.CS_GAME_END, body);
	}
}

/// <summary>
/// 가문 채팅용 Network
/// </summary>
public class GarmunTCPNetwork : Singleton<GarmunTCPNetwork>
{
	/// <summary>
	/// Set to null by Disconnect and OnApplicationQuit, so NetworkInit creates a fresh socket for
	/// the next attempt.
	/// </summary>
	System.Net.Sockets.Socket m_socket = null;
	/// <summary>
	/// Filled by ReceiveCallback on a socket callback thread and drained by ProcessQueue; both
	/// sides touch it under lock(this).
	/// </summary>
	Queue m_recv_queue = null;
	/// <summary>
	/// Holds the bytes of a packet that has only partly arrived, so they are kept between receives.
	/// </summary>
	RecvBuffer m_recv_buf = null;

	/// <summary>
	/// Set to true when a login result or pong is handled, and cleared by PingCheck when it sends a
	/// ping.
	/// </summary>
	public bool m_pingCheck = false;
	/// <summary>
	/// True while a connect attempt is pending. It stops start_network from starting a second
	/// attempt and is cleared on success, on failure and by Disconnect.
	/// </summary>
	bool isConnectWait = false;
	bool isDebug = false;

	public GarmunTCPNetwork()
	{
	}

	public void start_network()
	{
		if (IsConnected() == false && !isConnectWait)
		{
            isConnectWait = true;
            Log("#Chat  TCPNetwork start_network");
            NetworkInit();
            Connect();
		}
	}
	
	void NetworkInit()
	{
        Log("#Chat  TCPNetwork NetworkInit");
        if (m_recv_queue == null)
            m_recv_queue = new Queue();

        if (m_recv_buf == null)
            m_recv_buf = new RecvBuffer();

        if (IsConnected() == false)
        {
            if (m_socket == null)
                m_socket = new System.Net.Sockets.Socket(AddressFamily.InterNetwork, System.Net.Sockets.SocketType.Stream, System.Net.Sockets.ProtocolType.Tcp);

            // Queued packets from an earlier connection are dropped before a new attempt.
            m_recv_queue.Clear();
        }
	}

	//접속 시도
	void Connect()
	{
        if (IsConnected())
        {
            isConnectWait = false;
            return;
        }

        Log("#Chat  TCPNetwork Connect");
        try
        {
			// The default endpoint is used only by Test builds; the branches below replace it for
			// every other target.
			string serverAddr = "203.0.113.10:29911";
			if (BuildDefine.TargetServer != NobDefine.TargetServer.Test && BuildDefine.TargetServer != NobDefine.TargetServer.QA && BuildDefine.TargetServer != NobDefine.TargetServer.iOSQA)
			{
				int registerGuildNum = Singleton<WorldData>.Instance.m_playerData.m_guildData.RegisterGuild;
				// Live targets choose the endpoint by guild number: 5000 or below goes to the
				// first endpoint, 5001 and above to the second.
				if (registerGuildNum <= 5000)
				{
					serverAddr = "203.0.113.20:38304";
				}
				else
				{
					serverAddr = "203.0.113.20:38305";
				}
			}
			else if (BuildDefine.TargetServer == NobDefine.TargetServer.QA || BuildDefine.TargetServer == NobDefine.TargetServer.iOSQA)
			{
				serverAddr = "chat-qa.example:38303";
			}
			// A non-empty LocalChatServer overrides every choice made above.
			if (!string.IsNullOrEmpty(BuildDefine.LocalChatServer))
				serverAddr = GetURLFromTargetServer.ChatServer();

			// The address is parsed as host:port by splitting on ':'. BeginConnect returns at
			// once, and ConnectCallback finishes the attempt on a callback thread.
			m_socket.BeginConnect(serverAddr.Split(':')[0], int.Parse(serverAddr.Split(':')[1]), new System.AsyncCallback(ConnectCallback), null);
        }
        catch (SocketException e)
        {
            string str = string.Format("#Chat [{0}] Connect Failed({1}) : {2}", string.Empty, e.ErrorCode, e.Message);
            LogError(str);
            // Disconnect also clears isConnectWait, so a later start_network can try again.
            Disconnect();
        }
	}

	//접속 성공
	void ConnectCallback(System.IAsyncResult ar)
	{
        Log("#Chat  TCPNetwork ConnectCallback");
        try
		{
			// EndConnect raises a failed connect as a SocketException, which the catch below
			// handles.
			if (m_socket != null)
				m_socket.EndConnect(ar);
	
			// The receive loop is started before the guild login is sent.
			Receive();
			// The guild login goes out only when RegisterGuild is nonzero; otherwise the socket
			// stays connected without logging in.
			if (Singleton<WorldData>.Instance.m_playerData.m_guildData.RegisterGuild != 0)
			{
				PacketBody body = new PacketBody();
				body.Write(Singleton<WorldData>.Instance.m_playerData.m_guildData.RegisterGuild);
				Send(GarmunPacketProtocol.CS_LOGIN_GARMUN, body);
			}
		}
		catch (SocketException e)
		{
			string str = string.Format("#Chat Socket connect Failed({0}) : {1}", e.ErrorCode, e.Message);
			Log(str);
			Disconnect();
		}
        // Reached on both the success path and the failure path, so a failed attempt does not
        // block later ones.
        isConnectWait = false;
	}
	
	//패킷 핸들링
	public void ProcessQueue()
	{
		if (m_recv_queue != null)
		{
			if (m_recv_queue.Count > 0)
			{
				// This is the same lock that ReceiveCallback takes to enqueue, so incoming packets
				// wait while handlers run here.
				lock (this)
				{
					while (m_recv_queue.Count > 0)
					{
						// Handlers run on the thread that calls ProcessQueue, one packet at a
						// time, in arrival order.
						Singleton<GarmunRecvHandle>.Instance.ProcPacket((PacketHandle)m_recv_queue.Dequeue());
					}
				}
			}
		}
	}
	
	//패킷 송신
    public void Send(ushort id, PacketBody body)
    {
        Log("#Chat  TCPNetwork Send : " + id);
        // Nothing is kept for later when the socket is down; the packet is simply not sent.
        if (IsConnected() == false)
        {
            Log("#Chat  TCPNetwork Send IsConnected fail");
            return;
        }

        if (m_socket == null)
            Log("#Chat  TCPNetwork 널 이다");

        // SendBuffer puts the 4-byte header in front of the body's written bytes.
        SendBuffer buffer = new SendBuffer(id, body);
        try
        {
            m_socket.BeginSend(buffer.m_buffer, 0, buffer.m_buffer.Length, SocketFlags.None, new System.AsyncCallback(SendCallback), null);
        }
        catch (SocketException e)
        {
            string str = string.Format("#Chat [{0}] Send Failed({1}) : {2}", string.Empty, e.ErrorCode, e.Message);
            Log(str);
            Disconnect();
        }
        catch (Exception e)
        {
            string str = string.Format("#Chat [{0}] ConnectCallback Exception ({1})", string.Empty, e.Message);
            LogError(str);
            Disconnect();
        }
    }
	void SendCallback(System.IAsyncResult ar)
	{
        Log("#Chat  TCPNetwork SendCallback");
        try
		{
			// A failure reported here is only logged; unlike a failure in Send, it does not
			// disconnect.
			m_socket.EndSend(ar);
		}
		catch (SocketException e)
		{
			string str = string.Format("#Chat Send Failed({0}) : {1}", e.ErrorCode, e.Message);
			Log(str);
		}
	}

	//패킷 수신
	void Receive()
	{
        Log("#Chat  TCPNetwork Receive");
        try
        {
            // Reading starts at m_offset, after any partial packet already buffered, so its bytes
            // are kept. The socket is passed as state so the callback can tell which socket it
            // belongs to.
            if (m_socket != null)
                m_socket.BeginReceive(m_recv_buf.m_buffer, m_recv_buf.m_offset, m_recv_buf.m_buffer.Length - m_recv_buf.m_offset, SocketFlags.None, new System.AsyncCallback(ReceiveCallback), m_socket);
        }
        catch (SocketException e)
        {
            string str = string.Format("#Chat [{0}] Receive Failed({1}) : {2}", string.Empty, e.ErrorCode, e.Message);
            LogError(str);
        }
	}
	void ReceiveCallback(System.IAsyncResult ar)
	{
        Log("#Chat  TCPNetwork ReceiveCallback");
        int recvBytes = 0;
        System.Net.Sockets.Socket sock = (System.Net.Sockets.Socket)ar.AsyncState;
        try
        {
            recvBytes = sock.EndReceive(ar);
        }
        catch (Exception e)
        {
            Log("#Chat  TCPNetwork ReceiveCallback " + e.Message);
        }
        // Zero bytes means the peer closed the connection, and an exception above also leaves
        // recvBytes at 0. Disconnect runs only if sock is still the current socket, so a late
        // callback from a replaced socket cannot close the new one.
        if (recvBytes <= 0)
        {
            lock (this)
            {
                if (sock == m_socket)
                    Disconnect();
            }
            return;
        }
        if (recvBytes > 0)
        {
            // Each pass of the loop below cuts one whole packet off the front, so a single read
            // carrying several packets yields all of them.
            m_recv_buf.m_offset += recvBytes;
            while (m_recv_buf.IsComplete())
            {
                // Flush needs the declared size to cover at least the 4 header bytes; a smaller
                // size would give a negative body length.
                if (m_recv_buf.m_header.m_size < PacketHeader.m_header_size)
                {
                    LogError("#Chat  TCPNetwork ReceiveCallback invalid packet size : " + m_recv_buf.m_header.m_size);
                    Disconnect();
                    return;
                }

                PacketBody body = m_recv_buf.Flush();
                // Heartbeat requests are answered on the callback thread at once, echoing the same
                // body, and are never queued.
                if (m_recv_buf.m_header.m_cmd == GarmunPacketProtocol.SC_HEART_BIT_REQUEST)
                    Send(GarmunPacketProtocol.CS_HEART_BIT_REPLY, body);
                else
                {
                    lock (this)
                    {
                        // m_header still describes the packet just flushed, because Flush does not
                        // re-read the header.
                        m_recv_queue.Enqueue(new PacketHandle(m_recv_buf.m_header.m_cmd, body));
                    }
                }
            }
        }
        // The receive is re-armed only after the data has been processed; the early returns above
        // end the loop.
        Receive();
	}

	//연결 상태
	public bool IsConnected()
	{
		if (m_socket == null) return false;
		// A readable socket with nothing available means the peer has closed. It counts as
		// connected only when Connected is true and that case does not apply.
		return m_socket.Connected && !(m_socket.Poll(1, SelectMode.SelectRead) && m_socket.Available == 0);
	}
	
	//연결 끊기
	public void Disconnect()
	{
        Log("#Chat  TCPNetwork Disconnect");
        if (m_socket != null)
        {
            // Shutdown is attempted only while still connected, and its exceptions are only
            // logged. Close runs either way.
            if (IsConnected())
            {
                try
                {
                    m_socket.Shutdown(SocketShutdown.Both);
                }
                catch (System.Exception e)
                {
                    Debuger.Log(e.Message);
                }
            }
            m_socket.Close();
        }
        m_socket = null;
        isConnectWait = false;
	}
	
	//서버 유효성 체크
	public void PingCheck()
	{
		// Each call either sends a ping and clears the flag, or reconnects if no login result or
		// pong arrived since the previous call.
		if(m_pingCheck)
		{
			m_pingCheck = false;
			Singleton<GarmunSendHandle>.Instance.CS_PING();
		}
		else
		{
			// Disconnect clears isConnectWait, so start_network can begin a new attempt at once.
			lock (this)
			{
				Disconnect();
				start_network();
			}
		}
	}
	
	//앱 종료시
	void OnApplicationQuit()
	{
		Log("#Chat  TCPNetwork OnApplicationQuit");
		// CS_GAME_END is sent only if still connected; the socket is then closed without a
		// Shutdown.
		PacketBody body = new PacketBody();
		Send(GarmunPacketProtocol.CS_GAME_END, body);
		
		if(m_socket != null)
		{
			m_socket.Close();
			m_socket = null;
		}
	}

    void Log(string str)
    {
        // Output needs both BuildDefine.isDebugMode and isDebug to be true.
        if (BuildDefine.isDebugMode && isDebug)
        {
            UnityEngine.Debug.Log(str);
        }
    }

    void LogError(string str)
    {
        if (BuildDefine.isDebugMode && isDebug)
        {
            UnityEngine.Debug.LogError(str);
        }
    }
}
