/*
 * Keeps one TCP connection to the chat server using asynchronous socket calls. start_network
 * connects to the host:port from ChatServer; the connect callback then starts receiving and sends
 * a login with the channel captured at start. Received bytes accumulate in RecvBuffer. Each
 * complete packet is either answered at once (heartbeat) or queued under a lock, and ProcessQueue
 * drains the queue on its caller's thread. PingCheck sends a ping when the previous one was
 * answered, and reconnects otherwise.
 */
using System.Collections;
using System.Net.Sockets;
using UnityEngine;

public class TCPNetwork : Singleton<TCPNetwork>
{
	Socket m_socket = null;
	Queue m_recv_queue = new Queue();
	RecvBuffer m_recv_buf = new RecvBuffer();

	public bool m_pingCheck = false;
	/// <summary>
	/// True while a connect is pending, so start_network does not start a second one; cleared by
	/// the connect callback and by Disconnect.
	/// </summary>
	bool isConnectWait = false;
	ushort m_loginChannel = 0;

	public void start_network()
	{
		if (IsConnected() || isConnectWait)
			return;

		isConnectWait = true;
		// The channel is captured now because the login is sent later, from the connect callback.
		m_loginChannel = (ushort)Singleton<ChattingManager>.Instance.m_curChannel;
		m_recv_queue.Clear();
		m_recv_buf = new RecvBuffer();
		m_socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

		string serverAddr = GetURLFromTargetServer.ChatServer();
		try
		{
			string[] addr = serverAddr.Split(':');
			m_socket.BeginConnect(addr[0], int.Parse(addr[1]), new System.AsyncCallback(ConnectCallback), null);
		}
		catch (SocketException e)
		{
			Debuger.LogError(string.Format("#Chat [{0}] Connect Failed({1}) : {2}", serverAddr, e.ErrorCode, e.Message));
			Disconnect();
		}
	}

	void ConnectCallback(System.IAsyncResult ar)
	{
		try
		{
			// Any failure here, including while sending the login, closes the socket;
			// isConnectWait is cleared either way.
			m_socket.EndConnect(ar);
			Receive();

			PacketBody body = new PacketBody();
			body.Write(m_loginChannel);
			Send(GarmunPacketProtocol.CS_LOGIN, body);
		}
		catch (System.Exception e)
		{
			Debuger.LogError("#Chat Socket connect Failed : " + e.Message);
			Disconnect();
		}
		isConnectWait = false;
	}

	public void Send(ushort id, PacketBody body)
	{
		if (IsConnected() == false)
			return;

		SendBuffer buffer = new SendBuffer(id, body);
		try
		{
			m_socket.BeginSend(buffer.m_buffer, 0, buffer.m_buffer.Length, SocketFlags.None, new System.AsyncCallback(SendCallback), null);
		}
		catch (SocketException e)
		{
			Debuger.LogError(string.Format("#Chat Send Failed({0}) : {1}", e.ErrorCode, e.Message));
			Disconnect();
		}
	}

	void SendCallback(System.IAsyncResult ar)
	{
		try
		{
			m_socket.EndSend(ar);
		}
		catch (System.Exception e)
		{
			Debuger.LogError("#Chat Send Failed : " + e.Message);
		}
	}

	void Receive()
	{
		try
		{
			// Reads into the free space after m_offset, so a partial packet from earlier reads is
			// kept.
			if (m_socket != null)
				m_socket.BeginReceive(m_recv_buf.m_buffer, m_recv_buf.m_offset, m_recv_buf.m_buffer.Length - m_recv_buf.m_offset, SocketFlags.None, new System.AsyncCallback(ReceiveCallback), null);
		}
		catch (SocketException e)
		{
			Debuger.LogError(string.Format("#Chat Receive Failed({0}) : {1}", e.ErrorCode, e.Message));
		}
	}

	void ReceiveCallback(System.IAsyncResult ar)
	{
		int recvBytes = 0;
		try
		{
			if (m_socket == null)
				return;
			recvBytes = m_socket.EndReceive(ar);
		}
		catch (System.Exception e)
		{
			Debuger.LogError("#Chat Receive Failed : " + e.Message);
			return;
		}

		// Zero bytes means the peer closed the connection, so no further receive is started.
		if (recvBytes <= 0)
			return;

		m_recv_buf.m_offset += recvBytes;
		while (m_recv_buf.IsComplete())
		{
			// A size smaller than the header cannot be a valid packet, so the connection is
			// dropped.
			if (m_recv_buf.m_header.m_size < PacketHeader.m_header_size)
			{
				Debuger.LogError("#Chat invalid packet size : " + m_recv_buf.m_header.m_size);
				Disconnect();
				return;
			}

			PacketBody body = m_recv_buf.Flush();
			// Heartbeat requests are answered from the socket callback without waiting for
			// ProcessQueue, echoing the received body.
			if (m_recv_buf.m_header.m_cmd == GarmunPacketProtocol.SC_HEART_BIT_REQUEST)
			{
				Send(GarmunPacketProtocol.CS_HEART_BIT_REPLY, body);
			}
			else
			{
				// Locked because this runs in the socket callback while ProcessQueue may run on
				// another thread.
				lock (m_recv_queue)
				{
					m_recv_queue.Enqueue(new PacketHandle(m_recv_buf.m_header.m_cmd, body));
				}
			}
		}
		Receive();
	}

	public void ProcessQueue()
	{
		lock (m_recv_queue)
		{
			while (m_recv_queue.Count > 0)
			{
				// Handlers run while the lock is held, so newly received packets wait until the
				// drain finishes.
				ProcPacket((PacketHandle)m_recv_queue.Dequeue());
			}
		}
	}

	void ProcPacket(PacketHandle recv)
	{
		switch (recv.m_cmd)
		{
			case GarmunPacketProtocol.SC_LOGIN_RESULT:
				{
					ushort channel;
					recv.m_body.Read(out channel);
					// A login result also counts as a ping reply; the channel from the server is
					// saved and shown.
					m_pingCheck = true;
					BetterPlayerPrefs.SetInt(PlayerPrefsDefine.prefixChatChannel, channel);
					Singleton<ChattingManager>.Instance.m_curChannel = channel;
					Singleton<ChattingManager>.Instance.ShowCurChannelMsg(channel);
				}
				break;
			case GarmunPacketProtocol.SC_PONG:
				m_pingCheck = true;
				break;
			case GarmunPacketProtocol.SC_CHAT_MSG:
			case GarmunPacketProtocol.SC_NOTICE_MSG:
				Singleton<GarmunRecvHandle>.Instance.ProcPacket(recv);
				break;
		}
	}

	public bool IsConnected()
	{
		if (m_socket == null)
			return false;
		// Connected reflects only the last operation, so a socket that polls readable with no data
		// available is treated as closed by the peer.
		return m_socket.Connected && !(m_socket.Poll(1, SelectMode.SelectRead) && m_socket.Available == 0);
	}

	public void Disconnect()
	{
		if (m_socket != null)
		{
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

	public void PingCheck()
	{
		// Meant to be called periodically: a ping still unanswered at the next call forces a
		// reconnect.
		if (m_pingCheck)
		{
			m_pingCheck = false;
			Singleton<SendHandler>.Instance.CS_PING();
		}
		else
		{
			Disconnect();
			start_network();
		}
	}

	void OnApplicationQuit()
	{
		Send(GarmunPacketProtocol.CS_GAME_END, new PacketBody());
		Disconnect();
	}
}
