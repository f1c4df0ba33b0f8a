/*
 * Founds a guild from the Lobby as a player would, then accepts a join request. The founder's gold
 * goes from 150,000 to 150,000 minus CREATE_GARMUN_PRICE, on both the top bar and the account. The
 * name is checked at the server before the create, and the non-free join mode is chosen. Another
 * account's GUILD_JOIN, sent directly to the server, only queues that account, and the master's
 * approve click makes it a member.
 */
using System.Linq;
using noblesse;
using Noblesse.Servers;
using NoblessePlayer;
using Xunit;

namespace Noblesse.Tests
{
	// Founding a guild (Garmun) from the Lobby as the Player does: the name is checked at the server, the create spends the gold the window shows, the guild's information names it with the player as master, and the master accepts another account's request to join.
	public class GuildTests : ClientTest
	{
		const string Window = "window(garmun)(Clone)/";
		const string Create = Window + "NonRegisterUI/CreateGarmunTab/";
		const string Approve = Window + "RegisterUI/GarmunApprove/";
		const string Popup = "LobbyPopupBox/";
		const string Goods = "UI Root/Camera/TopArea/TOP_Goods/Text";

		[Fact]
		public void AGuildlessPlayerFoundsAGuildAndAcceptsAnotherAccountsRequest()
		{
			UserAccount user = host.Accounts.Add("token-guild", "Founder");
			user.Gold = 150000;
			ReachTheLobby("token-guild", null);
			// The top bar shows the seeded gold with a thousands separator before anything is
			// spent.
			Assert.Equal("150,000", Label(Goods));

			Assert.True(GamePlayer.Click("Menu/Garmun"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find(Window + "NonRegisterUI/Toggle_NonRegister/toggle_create") != null, 10));
			Assert.True(GamePlayer.Click(Window + "NonRegisterUI/Toggle_NonRegister/toggle_create"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find(Create + "Btn_GarmunName") != null, 10));
			// The price label must match the constant the gold check below subtracts.
			Assert.Equal(NobDefine.Constant.CREATE_GARMUN_PRICE.ToString(), Label(Create + "CashAmount/LabelValue"));
			Assert.True(GamePlayer.Click(Create + "Btn_GarmunName"));
			Assert.True(GamePlayer.Type(Create + "OverLapCheck/InputGarmunName", "Blades"));
			Assert.True(GamePlayer.Click(Create + "OverLapCheck/Btn_overLap"));
			// The name button takes the checked name only after the server has answered the
			// overlap check.
			Assert.True(GamePlayer.WaitUntil(() => Label(Create + "Btn_GarmunName/Label") == "Blades", 10));
			Assert.True(GamePlayer.Click(Create + "OverLapCheck/Btn_ok"));
			// Toggle_NonFree makes the guild take requests; the server records this as JoinOption
			// 2.
			Assert.True(GamePlayer.Click(Create + "RegisterModeToggle/Toggle_NonFree"));
			Assert.True(GamePlayer.Click(Create + "Btn_Create"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find(Popup + "BG_Round_100/Btn_Right") != null, 10));
			Assert.True(GamePlayer.Click(Popup + "BG_Round_100/Btn_Right"));
			Assert.True(GamePlayer.WaitUntil(() => Label(Window + "RegisterUI/GarmunInfo/BG_GarmunName/GarmunName") == "Blades", 10));
			Assert.Equal("Founder", Label(Window + "RegisterUI/GarmunInfo/BG_GarmunMaster/value"));
			// 150,000 minus the price shows as 50,000, so the price here is 100,000.
			Assert.Equal("50,000", Label(Goods));
			Assert.Equal(150000UL - NobDefine.Constant.CREATE_GARMUN_PRICE, user.Gold);
			GuildRecord guild = host.Game.Guilds[user.GuildUid];
			Assert.Equal("Blades", guild.Name);
			Assert.Same(user, guild.Master);
			Assert.Equal(2, guild.JoinOption);

			UserAccount joiner = host.Accounts.Add("token-joiner", "Joiner");
			Req join = new Req();
			join.protocol = Protocol.name.GUILD_JOIN;
			join.session_id = host.Accounts.NewSession(joiner.Token);
			join.guild_join = new Packet.GuildJoin.Req();
			join.guild_join.guild_uid = guild.Uid;
			Ack joined = host.Game.Answer(join);
			Assert.Equal(Result.tag.SUCCESS, joined.result);
			// Because the guild is non-free, the join succeeds but join_flag is false and the
			// joiner stays guildless (GuildUid 0) until approved.
			Assert.False(joined.guild_join.join_flag);
			Assert.Equal(0, joiner.GuildUid);

			Assert.True(GamePlayer.Click(Window + "RegisterUI/Toggle_Register/toggle_member"));
			// The member tab loads the waiting list. The approve tab is opened only once that list
			// holds the one joiner.
			Assert.True(GamePlayer.WaitUntil(() => Singleton<WorldData>.Instance.m_playerData.m_guildData.GetWaitMemberList().Count == 1, 10));
			Assert.True(GamePlayer.Click(Window + "RegisterUI/Toggle_Register/toggle_approve"));
			Assert.True(GamePlayer.WaitUntil(() => Label(Approve + "ScrollView/Grid/StandByMember(Clone)/NickName") == "Joiner", 10));
			Assert.True(GamePlayer.Click(Approve + "ScrollView/Grid/StandByMember(Clone)/Btn_Approve"));
			// After approval the approve panel's count reads "0/30", and the server has moved the
			// joiner from Waiting into Members after the master.
			Assert.True(GamePlayer.WaitUntil(() => Label(Approve + "Background/lb_memberCnt") == "0/30", 10));
			Assert.Equal(guild.Uid, joiner.GuildUid);
			Assert.Equal(new[] { user, joiner }, guild.Members);
			Assert.Empty(guild.Waiting);
		}
	}
}
