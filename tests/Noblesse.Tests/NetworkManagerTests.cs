/*
 * Checks how NetworkManager.Send routes the host's answers. A failure result goes to the failure
 * callback when one is given, and to the native error popup when it isn't; a success goes to the
 * completion. A completion handler that throws does not stop the next queued request from
 * completing.
 */
using noblesse;
using NetWork;
using NoblessePlayer;
using Xunit;

namespace Noblesse.Tests
{
	public class NetworkManagerTests : ClientTest
	{
		/// <summary>
		/// A LOGIN_USER request for the token, with the current bundle version and empty cookie,
		/// device and channel fields.
		/// </summary>
		static Req Login(string token)
		{
			Req req = new Req { protocol = Protocol.name.LOGIN_USER };
			req.login_user = new Packet.LoginUser.Req { user_token = token, build_info = BuildDefine.BundleVersion, cookie = string.Empty, device_info = string.Empty, os_type = Define.OSType.OS_IOS, ne_ch = string.Empty };
			return req;
		}

		[Fact]
		public void AFailingResultGoesToTheFailurePathAndASuccessToTheCompletion()
		{
			host.Accounts.Add("known", "Known");
			NetworkManager net = Singleton<NetworkManager>.Instance;
			Ack completed = null, failed = null;

			net.Send(Login("nobody"), ack => completed = ack, ack => failed = ack);
			Assert.True(GamePlayer.WaitUntil(() => completed != null || failed != null, 10));
			Assert.Null(completed);
			// The unknown token comes back as USER_NOT_FOUND on the failure path only.
			Assert.Equal(Result.tag.USER_NOT_FOUND, failed.result);

			failed = null;
			// The current protocol version is sent, so the check succeeds.
			Req check = new Req { protocol = Protocol.name.CHECK_VERSION, check_version = new Packet.CheckVersion.Req { current_version = (int)Server.info.PROTOCOL_VERSION } };
			net.Send(check, ack => completed = ack, ack => failed = ack);
			Assert.True(GamePlayer.WaitUntil(() => completed != null || failed != null, 10));
			Assert.Null(failed);
			Assert.Equal(Protocol.name.CHECK_VERSION, completed.protocol);

			completed = null;
			// Without a failure callback, the same failure must open the native popup instead of
			// calling the completion.
			net.Send(Login("nobody"), ack => completed = ack);
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("NativePopup") != null, 10));
			Assert.Null(completed);
			Assert.Contains(GamePlayer.Labels(), label => label.StartsWith("NativeManager/NativePopup/Title") && label.EndsWith("(1)"));
			// The popup message ends with the protocol and result numbers joined by a dash.
			Assert.Contains(GamePlayer.Labels(), label => label.StartsWith("NativeManager/NativePopup/Message") && label.EndsWith((int)Protocol.name.LOGIN_USER + "-" + (int)Result.tag.USER_NOT_FOUND));
		}

		[Fact]
		public void AResponseWhoseHandlerThrowsDoesNotStopTheQueue()
		{
			NetworkManager net = Singleton<NetworkManager>.Instance;
			Ack completed = null;
			Req check = new Req { protocol = Protocol.name.CHECK_VERSION, check_version = new Packet.CheckVersion.Req { current_version = (int)Server.info.PROTOCOL_VERSION } };
			net.Send(check, ack => { throw new System.InvalidOperationException("handler"); });
			// Sent after the throwing handler; its completion running shows the queue went on.
			net.Send(check, ack => completed = ack, null, false);
			Assert.True(GamePlayer.WaitUntil(() => completed != null, 10));
		}
	}
}
