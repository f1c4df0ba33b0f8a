/*
 * Drives the Lobby's quest window through the Player and checks the server's quest state alongside
 * it. The server is told of two of the three needed friend-point sends, and the window is read for
 * the partial progress. A third send is counted, the window is reopened, and the reward is
 * claimed. After that, the same claim is sent straight through NetworkManager to prove the server
 * refuses it.
 */
using System.Linq;
using noblesse;
using Noblesse.Servers;
using NoblessePlayer;
using Xunit;

namespace Noblesse.Tests
{
	// The Lobby's quest window: progress the server counts for the account is listed; taking a finished quest's reward sends it to the mailbox and marks it rewarded; a second claim is refused.
	public class QuestTests : ClientTest
	{
		const string Quest = "window(quest)(Clone)/";
		const string Child = Quest + "ScrollView_Term/Grid/QuestChild(Clone)/";

		[Fact]
		public void FinishedQuestRewardGoesToTheMailboxOnce()
		{
			ReachTheLobby("token-quest", "Quester");

			UserAccount user = host.Accounts.Find("token-quest");
			host.Game.CountQuestAction(user, GameServer.QuestActionSendFriendPoint, 2);

			Assert.True(GamePlayer.Click("Menu/Quest"));
			// The quest needs three counted actions, so two of three shows as "67% (2/3)".
			Assert.True(GamePlayer.WaitUntil(() => Label(Child + "slider/lb_IngCount") == "67% (2/3)", 10));
			Assert.Equal("( 0 / 1 )", Label(Quest + "Background/TermChild/slider/lb_IngCount"));
			Assert.Null(GamePlayer.Find(Child + "sp_IsClear"));
			Assert.Empty(user.Posts);

			host.Game.CountQuestAction(user, GameServer.QuestActionSendFriendPoint, 1);
			// The window is closed and opened again, so the list is shown anew after the third
			// count is added on the server.
			Assert.True(GamePlayer.Click(Quest + "btnClose"));
			Assert.True(GamePlayer.Click("Menu/Quest"));
			Assert.True(GamePlayer.WaitUntil(() => Label(Child + "slider/lb_IngCount") == "100% (3/3)", 10));
			Assert.True(GamePlayer.Click(Child + "Btn_Complete"));
			Assert.True(GamePlayer.WaitUntil(() => Label(Quest + "Background/TermChild/slider/lb_IngCount") == "( 1 / 1 )", 10));
			Assert.Single(user.Posts);
			Assert.Equal(GameServer.RubyItem, user.Posts[0].item_id);
			Assert.Equal(20, user.Posts[0].count);
			Assert.NotNull(GamePlayer.Find(Child + "sp_IsClear"));

			// The button is gone once the quest is cleared, so the second claim is built by hand
			// as a QUEST_REWARD request for the same quest id.
			Req again = new Req();
			again.protocol = Protocol.name.QUEST_REWARD;
			again.quest_reward = new Packet.QuestReward.Req();
			again.quest_reward.quest_id = 10001;
			again.quest_reward.event_info = new Common.EventQuestAction();
			Ack answer = null;
			// Both callbacks store the reply, so the wait below ends whether the server answers
			// with success or with an error.
			Singleton<NetWork.NetworkManager>.Instance.Send(again, res => answer = res, res => answer = res);
			Assert.True(GamePlayer.WaitUntil(() => answer != null, 10));
			Assert.Equal(Result.tag.DUPLICATION_REWARD, answer.result);
			// The refused claim must not add a second post.
			Assert.Single(user.Posts);
		}
	}
}
