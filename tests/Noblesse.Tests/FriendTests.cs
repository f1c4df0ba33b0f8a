using System.Linq;
using noblesse;
using Noblesse.Servers;
using NoblessePlayer;
using UnityEngine;
using Xunit;

namespace Noblesse.Tests
{
	// The Lobby's friend window between two accounts: the game sends a request from the recommended list, the other account accepts it at the server, the game's list then shows the friend, and a friend point sent reaches the server and counts for the quest that asks for it; a request sent shows on the sent tab, whose button cancels it at the server.
	public class FriendTests : ClientTest
	{
		const string Window = "window(FriendList)(Clone)/";
		const string Row = Window + "Scroll View/Grid/child/";

		[Fact]
		public void ARequestAcceptedAtTheServerShowsTheFriendAndAFriendPointReachesIt()
		{
			UserAccount other, user;
			SendARequestFromTheRecommendedList(out other, out user);
			Assert.Empty(user.FriendTokens);

			Req accept = new Req();
			accept.protocol = Protocol.name.FRIEND_COMMAND;
			accept.session_id = host.Accounts.NewSession(other.Token);
			accept.friend_command = new Packet.FriendCommand.Req();
			accept.friend_command.command = Define.FriendCommand.FRIEND_COMMAND_ADD;
			accept.friend_command.target_uid = user.Uid;
			Assert.Equal(Result.tag.SUCCESS, host.Game.Answer(accept).result);

			Assert.True(Command("click " + Window + "btn (1)"));
			Assert.True(GamePlayer.WaitUntil(() => Label(Row + "LabelName") == "Other" && Label(Window + "Title/LabelCnt") == "1[FFBB00]/50", 10));
			Assert.Equal(0, other.FriendPoint);
			Assert.True(Command("click " + Row + "btn (1)"));
			Assert.True(GamePlayer.WaitUntil(() => { lock (host.Accounts.Lock) return other.FriendPoint == 1; }, 10));
			Assert.Equal(1, user.FriendPoint);
			Assert.True(GamePlayer.WaitUntil(() => !GamePlayer.Find(Row + "btn (1)").GetComponent<BoxCollider>().enabled, 10));
			Assert.False(Command("click " + Row + "btn (1)"));
			Assert.Equal(1, other.FriendPoint);

			Assert.True(GamePlayer.Click("Menu/Back"));
			Assert.True(GamePlayer.Click("Menu/Quest"));
			Assert.True(GamePlayer.WaitUntil(() => Label("window(quest)(Clone)/ScrollView_Term/Grid/QuestChild(Clone)/slider/lb_IngCount") == "33% (1/3)", 10));
		}

		[Fact]
		public void ARequestSentShowsOnTheSentTabAndItsButtonCancelsIt()
		{
			UserAccount other, user;
			SendARequestFromTheRecommendedList(out other, out user);

			Assert.True(Command("click " + Window + "btn (3)"));
			Assert.True(GamePlayer.WaitUntil(() => Label(Row + "LabelName") == "Other", 10));
			Assert.True(Command("click " + Row + "btn (1)"));
			Assert.True(GamePlayer.WaitUntil(() => { lock (host.Accounts.Lock) return !other.FriendRequestTokens.Contains(user.Token); }, 10));
			Assert.True(GamePlayer.WaitUntil(() => Label(Row + "LabelName") == null, 10));
		}

		// From the Lobby, the friend window's find tab sends a request to the recommended "Other", and the server holds it.
		void SendARequestFromTheRecommendedList(out UserAccount other, out UserAccount user)
		{
			UserAccount to = host.Accounts.Add("token-other", "Other");
			ReachTheLobby("token-friends", "Sender");
			UserAccount from = host.Accounts.Find("token-friends");
			Assert.True(GamePlayer.Click("Menu/Friend"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find(Window + "btn (4)") != null, 10));
			int frame = Time.frameCount;
			Assert.True(GamePlayer.WaitUntil(() => Time.frameCount > frame + 1, 10));

			Assert.True(Command("click " + Window + "btn (4)"));
			Assert.True(GamePlayer.WaitUntil(() => Label(Row + "LabelName") == "Other", 10));
			Assert.True(Command("click " + Row + "btn (1)"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("LobbyPopupBox/BG_Round_100/Btn_Right") != null, 10));
			Assert.True(GamePlayer.Click("LobbyPopupBox/BG_Round_100/Btn_Right"));
			Assert.True(GamePlayer.WaitUntil(() => { lock (host.Accounts.Lock) return to.FriendRequestTokens.Contains(from.Token); }, 10));
			other = to;
			user = from;
		}
	}
}
