using System.IO;
using System.Net.Sockets;
using NoblessePlayer;
using Xunit;

namespace Noblesse.Tests
{
	// The chat window from the Lobby: the game logs in to the chat server on the channel it keeps, a message typed in the window reaches another client of that channel, a channel typed in moves the game to that channel's clients, and a word the profanity filter holds arrives masked.
	public class ChatTests : ClientTest
	{
		const string Window = "window(chat)(Clone)/";

		static void Send(Stream peer, int cmd, PacketBody body)
		{
			SendBuffer frame = new SendBuffer((ushort)cmd, body);
			peer.Write(frame.m_buffer, 0, frame.m_buffer.Length);
		}

		static PacketHandle Read(Stream peer)
		{
			byte[] header = new byte[PacketHeader.m_header_size];
			peer.ReadExactly(header);
			PacketHeader head = new PacketHeader(0, 0);
			head.FromArray(header);
			// m_size counts the header too, so the body is m_size minus the header size.
			byte[] body = new byte[head.m_size - PacketHeader.m_header_size];
			peer.ReadExactly(body);
			return new PacketHandle(head.m_cmd, new PacketBody(body, 0, body.Length));
		}

		TcpClient Peer(ushort channel)
		{
			TcpClient client = new TcpClient("127.0.0.1", host.ChatPort);
			// A message that never comes fails the read after 10 s instead of hanging the test.
			client.GetStream().ReadTimeout = 10000;
			PacketBody login = new PacketBody();
			login.Write(channel);
			Send(client.GetStream(), GarmunPacketProtocol.CS_LOGIN, login);
			PacketHandle result = Read(client.GetStream());
			Assert.Equal(GarmunPacketProtocol.SC_LOGIN_RESULT, result.m_cmd);
			ushort joined;
			result.m_body.Read(out joined);
			Assert.Equal(channel, joined);
			return client;
		}

		static string Message(TcpClient peer)
		{
			PacketHandle chat = Read(peer.GetStream());
			Assert.Equal(GarmunPacketProtocol.SC_CHAT_MSG, chat.m_cmd);
			string nickname, msg;
			// The nickname starts after 13 bytes (1 + 4 + 4 + 4) that this test does not check.
			chat.m_body.m_offset = 1 + 4 + 4 + 4;
			chat.m_body.ReadUTF8(out nickname, 33);
			chat.m_body.ReadUTF8(out msg, 256);
			// Both fields have a fixed size (33 and 256 bytes), padded with NUL; the split drops
			// the padding.
			return nickname.Split('\0')[0] + ": " + msg.Split('\0')[0];
		}

		[Fact]
		public void AMessageReachesTheClientsOfTheGamesChannelAndAChannelChangeMovesIt()
		{
			ReachTheLobby("token-chat", "Talker");
			// 999 is the channel the game keeps (see the wait below), and 7 is the one typed in
			// later.
			using (TcpClient first = Peer(999))
			using (TcpClient second = Peer(7))
			{
				Assert.True(GamePlayer.Click("Menu/Chatting"));
				Assert.True(GamePlayer.WaitUntil(() => Singleton<TCPNetwork>.Instance.m_pingCheck && Singleton<ChattingManager>.Instance.m_curChannel == 999, 10));

				Assert.True(GamePlayer.Type(Window + "InputField", "hello channel"));
				Assert.Equal("Talker: hello channel", Message(first));

				Assert.True(GamePlayer.Type(Window + "InputChannel", "7"));
				Assert.Equal(7, Singleton<ChattingManager>.Instance.m_curChannel);
				Assert.True(GamePlayer.Type(Window + "InputField", "hello 匪 seven"));
				Assert.Equal("Talker: hello *** seven", Message(second));
				// Half a second with nothing on the first peer shows the message left channel 999
				// with the game.
				GamePlayer.Wait(0.5f);
				Assert.Equal(0, first.Available);
			}
		}
	}
}
