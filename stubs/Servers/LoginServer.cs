// Stands in for the game's servers: the login server (login.Request in, login.Response out, the same command and serial).
using System;
using System.Collections.Generic;
using System.IO;
using login;

namespace Noblesse.Servers
{
	public sealed class LoginServer
	{
		private static readonly login_serializer serializer = new login_serializer();

		private readonly Accounts m_accounts;
		private readonly int[] m_clientVersion = new int[4];

		public readonly List<Response.GetNotice.NoticeInfo> Notices = new List<Response.GetNotice.NoticeInfo>();
		public DateTime MaintenanceStart = DateTime.MinValue;
		public DateTime MaintenanceEnd = DateTime.MinValue;

		public LoginServer(Accounts accounts)
		{
			m_accounts = accounts;
			ClientVersion = 100;
		}

		// The version every OS is told (BuildDefine.BundleVersionNumber of the client that may play).
		public int ClientVersion
		{
			get { return m_clientVersion[(int)Define.LoginType.LOGIN_TYPE_IOS]; }
			set
			{
				for (int i = 0; i < m_clientVersion.Length; i++)
					m_clientVersion[i] = value;
			}
		}

		public Response.GetNotice.NoticeInfo AddNotice(string title, string contents, int showPanel)
		{
			lock (Notices)
			{
				Response.GetNotice.NoticeInfo notice = new Response.GetNotice.NoticeInfo();
				notice.notice_seq = Notices.Count + 1;
				notice.title = title;
				notice.contents = contents;
				notice.show_panel = showPanel;
				notice.show_seq = notice.notice_seq;
				notice.view_flag = 1;
				Notices.Add(notice);
				return notice;
			}
		}

		public byte[] Handle(byte[] body)
		{
			Request request = Decode(body);
			Response response = Answer(request);
			return Encode(response);
		}

		public static Request Decode(byte[] bytes)
		{
			using (MemoryStream ms = new MemoryStream(bytes))
				return (Request)serializer.Deserialize(ms, new Request(), typeof(Request));
		}

		public static byte[] Encode(Response response)
		{
			using (MemoryStream ms = new MemoryStream())
			{
				serializer.Serialize(ms, response);
				return ms.ToArray();
			}
		}

		public Response Answer(Request request)
		{
			Response response = new Response();
			response.command = request.command;
			response.serial = request.serial;
			response.result = Response.Result.SUCCESS;

			switch (request.command)
			{
			case Request.Command.SERVER_ALIVE_CHECK:
				AliveCheck(request.server_alive_check, response);
				break;
			case Request.Command.SET_CLIENT_VERSION:
				if (request.set_client_version == null || request.set_client_version.version_os < 1 || request.set_client_version.version_os >= m_clientVersion.Length)
				{
					response.result = Response.Result.FAILURE;
					break;
				}
				m_clientVersion[request.set_client_version.version_os] = request.set_client_version.version_num;
				response.get_client_version = ClientVersions();
				break;
			case Request.Command.GET_CLIENT_VERSION:
				response.get_client_version = ClientVersions();
				break;
			case Request.Command.GET_NOTICE:
				response.get_notice = new Response.GetNotice();
				lock (Notices)
					response.get_notice.notice_list.AddRange(Notices);
				break;
			default:
				response.result = Response.Result.FAILURE;
				break;
			}
			return response;
		}

		private Response.GetClientVersion ClientVersions()
		{
			Response.GetClientVersion versions = new Response.GetClientVersion();
			versions.ios_version = m_clientVersion[(int)Define.LoginType.LOGIN_TYPE_IOS];
			versions.aos_version = m_clientVersion[(int)Define.LoginType.LOGIN_TYPE_AOS];
			versions.one_version = m_clientVersion[(int)Define.LoginType.LOGIN_TYPE_ONE];
			return versions;
		}

		private void AliveCheck(Request.ServerAliveCheck check, Response response)
		{
			response.server_alive_check = new Response.ServerAliveCheck();
			response.server_alive_check.session_id = BitConverter.GetBytes(0);
			response.server_alive_check.start_timestamp = UnixTime(MaintenanceStart);
			response.server_alive_check.end_timestamp = UnixTime(MaintenanceEnd);
			int os = check == null ? 0 : (int)check.login_type;
			response.server_alive_check.version_num = os > 0 && os < m_clientVersion.Length ? m_clientVersion[os] : ClientVersion;

			DateTime now = DateTime.UtcNow;
			if (check == null || string.IsNullOrEmpty(check.user_token))
				response.result = Response.Result.FAILURE;
			else if (MaintenanceStart <= now && now < MaintenanceEnd)
				response.result = Response.Result.INSPECT;
			else if (m_accounts.Find(check.user_token) == null)
				response.result = Response.Result.CALL_REGISTER_USER;
			else
				response.server_alive_check.session_id = m_accounts.NewSession(check.user_token);
		}

		private static int UnixTime(DateTime time)
		{
			return time <= DateTime.UnixEpoch ? 0 : (int)(time - DateTime.UnixEpoch).TotalSeconds;
		}
	}
}
