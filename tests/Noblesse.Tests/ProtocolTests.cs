/*
 * Checks protobuf-net round trips of the game and login envelopes, with no client or server
 * running. RoundTrip writes the value to a MemoryStream and reads it back as T.
 */
using System.IO;
using noblesse;
using ProtoBuf;
using Xunit;

namespace Noblesse.Tests
{
	public class ProtocolTests
	{
		static T RoundTrip<T>(object value)
		{
			using (var ms = new MemoryStream())
			{
				// NonGeneric.Serialize picks the contract from the value's runtime type, which is
				// why value is passed as object.
				Serializer.NonGeneric.Serialize(ms, value);
				// Without rewinding, Deserialize would read from the end of the stream.
				ms.Position = 0;
				return Serializer.Deserialize<T>(ms);
			}
		}

		[Fact]
		public void GameRequestAndReplyEnvelopesCarryTheNestedMessageAndList()
		{
			var req = new Req { protocol = Protocol.name.GET_QUEST_LIST, serial = 7, session_id = new byte[] { 1, 2 } };
			req.get_quest_list = new Packet.GetQuestList.Req { quest_type = 3 };
			var sent = RoundTrip<Req>(req);
			Assert.Equal(Protocol.name.GET_QUEST_LIST, sent.protocol);
			Assert.Equal(3, sent.get_quest_list.quest_type);

			// Protocol and serial are copied from the deserialized request, so serial 7 must
			// survive two trips.
			var ack = new Ack { protocol = sent.protocol, serial = sent.serial, result = Result.tag.SUCCESS };
			ack.get_quest_list = new Packet.GetQuestList.Ack { quest_type = sent.get_quest_list.quest_type };
			ack.get_quest_list.action_list.Add(new Common.ActionInfo { action_id = 11, action_count = 2 });
			ack.get_quest_list.action_list.Add(new Common.ActionInfo { action_id = 12, action_count = 5 });
			var res = RoundTrip<Ack>(ack);
			Assert.Equal(Protocol.name.GET_QUEST_LIST, res.protocol);
			Assert.Equal(7, res.serial);
			Assert.Equal(Result.tag.SUCCESS, res.result);
			Assert.Equal(new[] { 11, 12 }, res.get_quest_list.action_list.ConvertAll(a => a.action_id));
			// Only get_quest_list was set, so the other nested reply, check_version, comes back
			// null.
			Assert.Null(res.check_version);
		}

		[Fact]
		public void LoginRequestAndReplyCarryTheCommandAndVersion()
		{
			var req = new login.Request { command = login.Request.Command.GET_CLIENT_VERSION, serial = 1, session_id = new byte[0] };
			var sent = RoundTrip<login.Request>(req);
			Assert.Equal(login.Request.Command.GET_CLIENT_VERSION, sent.command);

			var response = new login.Response { command = sent.command, serial = sent.serial };
			response.get_client_version = new login.Response.GetClientVersion { aos_version = 10, ios_version = 11, one_version = 12 };
			var res = RoundTrip<login.Response>(response);
			Assert.Equal(login.Request.Command.GET_CLIENT_VERSION, res.command);
			// Only ios_version (11) is checked, which is enough to tell it apart from the aos and
			// one values.
			Assert.Equal(11, res.get_client_version.ios_version);
		}
	}
}
