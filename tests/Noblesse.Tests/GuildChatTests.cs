/*
 * A raw TCP peer and the game pass guild chat through the chat server. The peer logs in as guild 7
 * and the game is given the same RegisterGuild; each side's message must then arrive at the other.
 * Send and Read frame packets the same way the game's TCP code does, using SendBuffer and
 * PacketHeader. Disposing the host must leave the game's guild connection disconnected.
 */
using System.IO;
using System.Linq;
using System.Net.Sockets;
using NoblessePlayer;
using Xunit;

namespace Noblesse.Tests
{
	// Guild chat: the game's guild connection and another member of the same guild (a raw peer in TCPBuffer's framing) pass messages through the chat server.
	public class GuildChatTests : ClientTest
	{
		const int Guild = 7;

		static void Send(Stream peer, int cmd, PacketBody body)
		{
			SendBuffer frame = new SendBuffer((ushort)cmd, body);
			peer.Write(frame.m_buffer, 0, frame.m_buffer.Length);
		}

		static PacketHandle Read(Stream peer)
		{
			// The header's m_size counts the header itself, so the body length is m_size minus
			// m_header_size.
			byte[] header = new byte[PacketHeader.m_header_size];
			// ReadExactly blocks until the buffer is full. It throws if the stream ends or the
			// 10-second ReadTimeout set by the test passes.
			peer.ReadExactly(header);
			PacketHeader head = new PacketHeader(0, 0);
			head.FromArray(header);
			byte[] body = new byte[head.m_size - PacketHeader.m_header_size];
			peer.ReadExactly(body);
			return new PacketHandle(head.m_cmd, new PacketBody(body, 0, body.Length));
		}

		[Fact]
		public void AMemberMessageReachesTheOtherMemberOfTheGuild()
		{
			using (TcpClient client = new TcpClient("127.0.0.1", host.ChatPort))
			{
				NetworkStream peer = client.GetStream();
				peer.ReadTimeout = 10000;
				PacketBody login = new PacketBody();
				login.Write(Guild);
				Send(peer, GarmunPacketProtocol.CS_LOGIN_GARMUN, login);
				Assert.Equal(GarmunPacketProtocol.SC_LOGIN_RESULT, Read(peer).m_cmd);

				// The game's guild number is set only after the peer has logged in. The test then
				// waits for the game's chat link to report m_pingCheck before any chat is sent.
				Singleton<WorldData>.Instance.m_playerData.m_guildData.RegisterGuild = Guild;
				Assert.NotNull(Singleton<ChattingManager>.Instance);
				Assert.True(GamePlayer.WaitUntil(() => Singleton<GarmunTCPNetwork>.Instance.m_pingCheck, 10));

				PacketBody chat = new PacketBody();
				// The layout is a type byte, three ints, a 33-byte nickname, a 256-byte message,
				// four ints and a 64-byte string. Fixed widths pad with zeros, so readers cut at
				// the first '\0'.
				chat.Write((byte)NobDefine.CHAT_TYPE.GarmunChat);
				chat.Write(0);
				chat.Write(0);
				chat.Write(0);
				chat.WriteUTF8("Peer", 33);
				chat.WriteUTF8("[Blades]hello from the peer", 256);
				for (int i = 0; i < 4; i++)
					chat.Write(0);
				chat.WriteUTF8(string.Empty, 64);
				Send(peer, GarmunPacketProtocol.CS_CHAT_MSG, chat);
				Assert.True(GamePlayer.WaitUntil(() => WorldData.dic_Chat.Values.Any(m => m.chatSendUser == "Peer"), 10));
				ChatMsgStruct received = WorldData.dic_Chat.Values.First(m => m.chatSendUser == "Peer");
				Assert.Equal(NobDefine.CHAT_TYPE.GarmunChat, received.chatType);
				Assert.Equal("[Blades]hello from the peer", received.chatMsg.Split('\0')[0]);

				Singleton<GarmunSendHandle>.Instance.CS_CHAT_MSG((int)NobDefine.CHAT_TYPE.GarmunChat, 0, 0, 0, "Hero", "[Blades]hello from the game");
				PacketHandle relayed = Read(peer);
				Assert.Equal(GarmunPacketProtocol.SC_CHAT_MSG, relayed.m_cmd);
				string nickname, msg;
				// This skips the type byte and three ints (1 + 4 + 4 + 4 = 13 bytes) to reach the
				// nickname.
				relayed.m_body.m_offset = 1 + 4 + 4 + 4;
				relayed.m_body.ReadUTF8(out nickname, 33);
				relayed.m_body.ReadUTF8(out msg, 256);
				Assert.Equal("Hero", nickname.Split('\0')[0]);
				Assert.Equal("[Blades]hello from the game", msg.Split('\0')[0]);

				// Disposing the host stops the chat server, and half a second later the game must
				// see the connection as closed.
				host.Dispose();
				GamePlayer.Wait(0.5f);
				Assert.False(Singleton<GarmunTCPNetwork>.Instance.IsConnected());
			}
		}
	}
}
