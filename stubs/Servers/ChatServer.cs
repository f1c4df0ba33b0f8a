// Stands in for the game's servers: the guild chat server (TCP; frames of [cmd u16][size u16 incl. header][body], relays a member's chat to the other members of the guild, or to the other clients of the channel it logged in to or changed to).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace Noblesse.Servers
{
	public sealed class ChatServer : IDisposable
	{
		public const ushort CS_LOGIN = 1;
		public const ushort SC_LOGIN_RESULT = 2;
		public const ushort CS_CHAT_MSG = 3;
		public const ushort SC_CHAT_MSG = 4;
		public const ushort CS_CHANGE_CHANNEL_NUM = 6;
		public const ushort CS_PING = 9;
		public const ushort SC_PONG = 10;
		public const ushort CS_GAME_END = 11;
		public const ushort CS_LOGIN_GARMUN = 12;

		private const int HeaderSize = 4;
		private const int ChatHeadSize = 1 + 4 + 4 + 4 + 33 + 256;
		private const int OptionsSize = 4 * 4;
		private const int EquipCategory = 131;

		private sealed class Member
		{
			public TcpClient Client;
			public Stream Stream;
			public int Guild;
			public ushort Channel;
		}

		private readonly TcpListener m_listener;
		private readonly List<Member> m_members = new List<Member>();
		private readonly Action m_onActivity;
		private bool m_disposed;

		public int Port { get; private set; }

		public ChatServer(int port, Action onActivity)
		{
			m_onActivity = onActivity;
			m_listener = new TcpListener(IPAddress.Loopback, port);
			m_listener.Start();
			Port = ((IPEndPoint)m_listener.LocalEndpoint).Port;
			Task.Run(AcceptLoop);
		}

		private async Task AcceptLoop()
		{
			while (!m_disposed)
			{
				TcpClient client;
				try
				{
					client = await m_listener.AcceptTcpClientAsync();
				}
				catch (Exception)
				{
					return;
				}
				Member member = new Member();
				member.Client = client;
				member.Stream = client.GetStream();
				lock (m_members)
					m_members.Add(member);
				_ = Task.Run(() => Serve(member));
			}
		}

		private async Task Serve(Member member)
		{
			byte[] header = new byte[HeaderSize];
			try
			{
				while (true)
				{
					await member.Stream.ReadExactlyAsync(header, 0, HeaderSize);
					ushort cmd = BitConverter.ToUInt16(header, 0);
					int size = BitConverter.ToUInt16(header, 2);
					if (size < HeaderSize)
						break;
					byte[] body = new byte[size - HeaderSize];
					await member.Stream.ReadExactlyAsync(body, 0, body.Length);
					m_onActivity();
					if (!Receive(member, cmd, body))
						break;
				}
			}
			catch (Exception)
			{
			}
			lock (m_members)
				m_members.Remove(member);
			member.Client.Close();
		}

		private bool Receive(Member member, ushort cmd, byte[] body)
		{
			switch (cmd)
			{
			case CS_LOGIN:
				if (body.Length >= 2)
					member.Channel = BitConverter.ToUInt16(body, 0);
				Send(member, SC_LOGIN_RESULT, BitConverter.GetBytes(member.Channel));
				break;
			case CS_LOGIN_GARMUN:
				if (body.Length >= 4)
					member.Guild = BitConverter.ToInt32(body, 0);
				Send(member, SC_LOGIN_RESULT, BitConverter.GetBytes((ushort)0));
				break;
			case CS_CHANGE_CHANNEL_NUM:
				if (body.Length >= 2)
					member.Channel = BitConverter.ToUInt16(body, 0);
				break;
			case CS_PING:
				Send(member, SC_PONG, new byte[0]);
				break;
			case CS_CHAT_MSG:
				Relay(member, ChatForReaders(body));
				break;
			case CS_GAME_END:
				return false;
			}
			return true;
		}

		// The sender always writes 4 option ints; a reader reads them only for an equip item.
		private static byte[] ChatForReaders(byte[] body)
		{
			if (body.Length < ChatHeadSize + OptionsSize || BitConverter.ToInt32(body, 1 + 4) == EquipCategory)
				return body;
			byte[] result = new byte[body.Length - OptionsSize];
			Array.Copy(body, 0, result, 0, ChatHeadSize);
			Array.Copy(body, ChatHeadSize + OptionsSize, result, ChatHeadSize, body.Length - ChatHeadSize - OptionsSize);
			return result;
		}

		private void Relay(Member from, byte[] body)
		{
			List<Member> others = new List<Member>();
			lock (m_members)
			{
				foreach (Member member in m_members)
				{
					if (member != from && member.Guild == from.Guild && member.Channel == from.Channel)
						others.Add(member);
				}
			}
			foreach (Member member in others)
				Send(member, SC_CHAT_MSG, body);
		}

		private static void Send(Member member, ushort cmd, byte[] body)
		{
			byte[] frame = new byte[HeaderSize + body.Length];
			BitConverter.GetBytes(cmd).CopyTo(frame, 0);
			BitConverter.GetBytes((ushort)frame.Length).CopyTo(frame, 2);
			body.CopyTo(frame, HeaderSize);
			try
			{
				lock (member)
					member.Stream.Write(frame, 0, frame.Length);
			}
			catch (Exception)
			{
				member.Client.Close();
			}
		}

		public void Dispose()
		{
			m_disposed = true;
			m_listener.Stop();
			lock (m_members)
			{
				foreach (Member member in m_members)
					member.Client.Close();
				m_members.Clear();
			}
		}
	}
}
