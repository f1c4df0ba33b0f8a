/*
 * Drives the guild's own window from the Lobby across several roles and checks each result both in
 * the client and in the server's GuildRecord. The helpers are: Guild, which founds a guild and
 * joins members; ChangeGrade, which changes a grade as the master behind the client's back; News,
 * which reads the log lines; and OpenGuildWindow, which logs an account in and opens its guild
 * window. The tests cover the following: attendance and its mailbox rewards, notice and
 * introduction edits under a grade change, kicks, promotions and a master handover, join mode,
 * emblem and name purchases, leaving, searching, and a join request that is cancelled or declined.
 * Server state that the client changes concurrently is read under host.Accounts.Lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using noblesse;
using Noblesse.Servers;
using NoblessePlayer;
using Xunit;

namespace Noblesse.Tests
{
	// The guild's own window (Garmun) as the Player drives it from the Lobby: attendance, the guild's messages and news, members' grades and kicks, the master's management, leaving, search and a join request cancelled, each answered by the server from the guild's state and the member's grade; a sub-master lowered to a plain member meanwhile is refused the guild's introduction with the game's message.
	public class GuildWindowTests : ClientTest
	{
		const string Window = "window(garmun)(Clone)/";
		const string Info = Window + "RegisterUI/GarmunInfo/";
		const string Manager = Window + "RegisterUI/GarmunManager/";
		const string Row = Manager + "ScrollView/Grid/GarmunMember(Manager)(Clone)/";
		const string Search = Window + "NonRegisterUI/RegisterTab/";
		const string Toast = "window(CommonBox)/ToastMessagePanel/Message";
		const string PopupOk = "LobbyPopupBox/BG_Round_100/Btn_Right";
		const string Cash = "UI Root/Camera/TopArea/TOP_Cash/Text";

		Ack Call(UserAccount user, Req req)
		{
			// Every request gets a new session for the account's token and goes straight to
			// Answer.
			req.session_id = host.Accounts.NewSession(user.Token);
			return host.Game.Answer(req);
		}

		// an account that founds a free-join guild, and the accounts that join it
		GuildRecord Guild(string name, string master, params string[] members)
		{
			UserAccount founder = host.Accounts.Add("token-" + master, master);
			// The founder gets exactly the creation price, so the create can pay.
			founder.Gold = GameServer.CreateGuildPrice;
			Req create = new Req();
			create.protocol = Protocol.name.CREATE_GUILD;
			create.create_guild = new Packet.CreateGuild.Req();
			create.create_guild.guild_name = name;
			// "Hello" is the introduction that later tests expect to survive a refused edit and to
			// be shown to a player searching for the guild.
			create.create_guild.guild_msg = "Hello";
			create.create_guild.join_option = 1;
			Assert.Equal(Result.tag.SUCCESS, Call(founder, create).result);
			foreach (string nick in members)
			{
				Req join = new Req();
				join.protocol = Protocol.name.GUILD_JOIN;
				join.guild_join = new Packet.GuildJoin.Req();
				join.guild_join.guild_uid = founder.GuildUid;
				// With join_option 1, each join must succeed at once, which makes the member part
				// of the guild.
				Assert.Equal(Result.tag.SUCCESS, Call(host.Accounts.Add("token-" + nick, nick), join).result);
			}
			return host.Game.Guilds[founder.GuildUid];
		}

		/// <summary>
		/// The change is always sent as the master. The result is returned unchecked so that each
		/// caller asserts its own outcome.
		/// </summary>
		Result.tag ChangeGrade(GuildRecord guild, string member, int grade)
		{
			Req change = new Req();
			change.protocol = Protocol.name.GUILD_CHANGE_GRADE;
			change.guild_change_grade = new Packet.GuildChangeGrade.Req();
			change.guild_change_grade.member_uid = host.Accounts.Find("token-" + member).Uid;
			change.guild_change_grade.change_grade = grade;
			return Call(guild.Master, change).result;
		}

		// the guild log's lines, newest first
		static IEnumerable<string> News()
		{
			// Labels() entries read "path: text". This keeps those under the log grid whose path
			// reaches a LogMsg label and returns the text after the first ": ".
			return GamePlayer.Labels().Where(l => l.Contains("/GarmunLog/ScrollView/Grid/") && l.Contains("/LogMsg: ")).Select(l => l.Substring(l.IndexOf(": ") + 2));
		}

		void OpenGuildWindow(string nick)
		{
			ReachTheLobby("token-" + nick, null);
			// Back is clicked through Command so that it does not fail when nothing needs closing.
			Assert.True(Command("click Menu/Back"));
			Assert.True(GamePlayer.Click("Menu/Garmun"));
			// The window is ready when the member count label and the guild member data both
			// exist.
			Assert.True(GamePlayer.WaitUntil(() => Label(Info + "BG_GarmunMember/value") != null && Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunMemberData != null, 10));
			GamePlayer.Wait(0.5f);
		}

		[Fact]
		public void AMemberAttendsOnceADayAndGetsTheRewardYesterdaysAttendanceReached()
		{
			GuildRecord guild = Guild("Blades", "Lead", "Mate");
			lock (host.Accounts.Lock)
				guild.Attendance[UserAccount.ServerDay(DateTime.UtcNow).AddDays(-1)] = 12;
			OpenGuildWindow("Mate");
			// Today's count starts at 0 and yesterday's shows the seeded 12.
			Assert.Equal("0 / 2", Label(Info + "GarmunAttend/curValue"));
			Assert.Equal("12 / 2", Label(Info + "GarmunAttend/yesterValue"));

			Assert.True(GamePlayer.Click(Info + "GarmunAttend/Btn_Attending"));
			Assert.True(GamePlayer.WaitUntil(() => Label(Toast) == LanguageManager.GetText("UiText_440"), 10));
			Assert.Equal("1 / 2", Label(Info + "GarmunAttend/curValue"));
			UserAccount mate = host.Accounts.Find("token-Mate");
			// Attending mails exactly two posts: 20000 of the gold item and 20 of the attendance
			// energy item.
			Assert.Contains(mate.Posts, post => post.item_id == GameServer.GoldItem && post.count == 20000);
			Assert.Contains(mate.Posts, post => post.item_id == GameServer.GuildAttendEnergyItem && post.count == 20);
			Assert.Equal(2, mate.Posts.Count);

			Assert.True(GamePlayer.Click(Info + "GarmunAttend/Btn_AttendReward"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find(Info + "AttendRewardList/grid/AttendReward (2)/AttendCheck") != null, 10));
			// With yesterday's 12, the reward list marks entry (2) but not entry (3).
			Assert.Null(GamePlayer.Find(Info + "AttendRewardList/grid/AttendReward (3)/AttendCheck"));
			Assert.True(GamePlayer.Click(Info + "GarmunAttend/Btn_Attending"));
			// A second attendance on the same day is refused with UiText_439, and today's count
			// stays 1.
			Assert.True(GamePlayer.WaitUntil(() => Label(Toast) == LanguageManager.GetText("UiText_439"), 10));
			Assert.Equal(1, guild.Attendance[UserAccount.ServerDay(DateTime.UtcNow)]);
			Assert.True(Command("click " + Info + "AttendRewardList/btn_ok"));
			Assert.True(Command("click Menu/Back"));
			// After OK and Back, no window may remain open.
			Assert.DoesNotContain("open:", GamePlayer.Show());
		}

		[Fact]
		public void ASubMasterEditsTheNoticeReadsTheNewsAndIsRefusedTheIntroductionOnceDemoted()
		{
			GuildRecord guild = Guild("Blades", "Lead", "Mate");
			// Mate is promoted before the window opens, so the notice input is offered to it.
			Assert.Equal(Result.tag.SUCCESS, ChangeGrade(guild, "Mate", GameServer.SubMasterGrade));
			OpenGuildWindow("Mate");
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find(Info + "NoticeBorder/Input_Notice") != null, 10));
			Assert.True(GamePlayer.Type(Info + "NoticeBorder/Input_Notice", "Raid8pm"));
			Assert.True(GamePlayer.WaitUntil(() => Label(Info + "NoticeBorder/NoticeBox/Label") == "Raid8pm", 10));
			// The typed notice reaches the server's Notify as well as the label.
			Assert.Equal("Raid8pm", guild.Notify);

			// The demotion happens while Mate's window is still open, so the client still offers
			// the introduction input; the server must refuse it.
			Assert.Equal(Result.tag.SUCCESS, ChangeGrade(guild, "Mate", GameServer.MemberGrade));
			Assert.True(GamePlayer.Type(Info + "IntroduceBorder/Input_Introduce", "Welcome"));
			Assert.True(GamePlayer.WaitUntil(() => Label(Toast) == LanguageManager.GetText("UiText_451"), 10));
			// After the refusal, both the label and the server keep the founder's "Hello".
			Assert.Equal("Hello", Label(Info + "IntroduceBorder/IntroduceBox/Label"));
			Assert.Equal("Hello", guild.Message);

			Assert.True(GamePlayer.Click(Window + "RegisterUI/Toggle_Register/toggle_member"));
			Assert.True(GamePlayer.Type(Window + "RegisterUI/GarmunMember/ScrollView/Grid/GarmunMember(Clone)/Introduce", "Hi"));
			// A member's own introduction is stored in MemberMessages. It is polled under the lock
			// because the server writes it concurrently.
			Assert.True(GamePlayer.WaitUntil(() => { lock (host.Accounts.Lock) return guild.MemberMessages.ContainsValue("Hi"); }, 10));
			Assert.True(GamePlayer.Click(Window + "RegisterUI/Toggle_Register/toggle_info"));
			Assert.True(GamePlayer.Click(Info + "Btn_GarmunLog"));
			// The log is newest first: the demotion, then the promotion, then the join.
			string[] news = { "Mate降级为成员", "Mate晋升为副族长", "Mate加入家族" };
			Assert.True(GamePlayer.WaitUntil(() => News().SequenceEqual(news), 10));
		}

		[Fact]
		public void TheMasterKicksAMemberRaisesAnotherAndHandsOverTheGuild()
		{
			GuildRecord guild = Guild("Blades", "Lead", "Mate", "Kid", "Pal");
			UserAccount lead = guild.Master, mate = host.Accounts.Find("token-Mate"), kid = host.Accounts.Find("token-Kid"), pal = host.Accounts.Find("token-Pal");
			lock (host.Accounts.Lock)
			{
				// Mate has the oldest last login at 2 hours ago, then Kid at 1 hour, then Pal at
				// 30 minutes.
				mate.LastLogin = DateTime.UtcNow.AddHours(-2);
				kid.LastLogin = DateTime.UtcNow.AddHours(-1);
				pal.LastLogin = DateTime.UtcNow.AddMinutes(-30);
			}
			OpenGuildWindow("Lead");
			Assert.True(GamePlayer.Click(Window + "RegisterUI/Toggle_Register/toggle_manager"));
			Assert.True(GamePlayer.WaitUntil(() => Label(Row + "lb_nickname") != null, 10));
			// After sorting by time, the first manager row is Mate, the oldest login.
			Assert.True(GamePlayer.Click(Manager + "Btn_SortTime"));
			Assert.Equal("Mate", Label(Row + "lb_nickname"));

			Assert.True(GamePlayer.Click(Row + "btn_garmunout"));
			Assert.True(GamePlayer.Click(PopupOk));
			// Once Mate is kicked, Kid moves into the first row, and the server has cleared Mate's
			// guild.
			Assert.True(GamePlayer.WaitUntil(() => Label(Row + "lb_nickname") == "Kid", 10));
			Assert.Equal(0, mate.GuildUid);
			Assert.Equal(new[] { lead, kid, pal }, guild.Members);

			Assert.True(GamePlayer.Click(Row + "btn_gradeChange"));
			// btn_1 picks the sub-master grade for Kid, the first row.
			Assert.True(GamePlayer.Click(Manager + "ChangeGrade/ChangeTarget/btn_1"));
			Assert.True(GamePlayer.Click(Manager + "ChangeGrade/BG_Round_100/btn_ok"));
			Assert.True(GamePlayer.WaitUntil(() => Label(Row + "sp_garmunGradeMark/lb_garmunGrade") == "副族长", 10));
			Assert.Equal(GameServer.SubMasterGrade, guild.Grades[kid]);

			// the next member's window, OK with no grade picked: the grade is the member's own, not the one picked for Kid
			Assert.True(GamePlayer.Click(Manager + "ScrollView/Grid/GarmunMember(Manager)(Clone)#2/btn_gradeChange"));
			Assert.True(GamePlayer.Click(Manager + "ChangeGrade/BG_Round_100/btn_ok"));
			Assert.True(GamePlayer.WaitUntil(() => Label(Toast) == LanguageManager.GetText("UiText_514"), 10));
			// The refused change leaves Pal with no entry in Grades.
			Assert.False(guild.Grades.ContainsKey(pal));
			Assert.True(GamePlayer.Click(Manager + "ChangeGrade/BG_Round_100/btn_cancel"));

			Assert.True(GamePlayer.Click(Row + "btn_gradeChange"));
			// btn_0 picks master. The confirmation popup hands the guild to Kid and gives Lead the
			// sub-master grade.
			Assert.True(GamePlayer.Click(Manager + "ChangeGrade/ChangeTarget/btn_0"));
			Assert.True(GamePlayer.Click(Manager + "ChangeGrade/BG_Round_100/btn_ok"));
			Assert.True(GamePlayer.Click(PopupOk));
			Assert.True(GamePlayer.WaitUntil(() => Label(Row + "sp_garmunGradeMark/lb_garmunGrade") == "族长", 10));
			Assert.Same(kid, guild.Master);
			Assert.Equal(GameServer.SubMasterGrade, guild.Grades[lead]);
		}

		[Fact]
		public void TheMasterOpensTheGuildToRequestsAndBuysANewEmblemAndName()
		{
			GuildRecord guild = Guild("Blades", "Lead");
			// Starting from 1000 rubies, the emblem costs 200 (leaving 800) and the rename costs
			// 500 (leaving 300).
			guild.Master.Ruby = 1000;
			OpenGuildWindow("Lead");
			Assert.True(GamePlayer.Click(Window + "RegisterUI/Toggle_Register/toggle_manager"));
			Assert.True(GamePlayer.Click(Manager + "Lb_RegisterMode/Toggle_NonFree"));
			// Toggling non-free join sets the server's JoinOption to NonFreeJoin.
			Assert.True(GamePlayer.WaitUntil(() => guild.JoinOption == (int)NobDefine.JoinOption.NonFreeJoin, 10));

			Assert.True(GamePlayer.Click(Manager + "GarmunInfo/Btn_GarmunMarkEdit"));
			Assert.True(GamePlayer.Click(Manager + "CreateMark(Clone)/SelectBackground/markBG_3"));
			Assert.True(GamePlayer.Click(Manager + "CreateMark(Clone)/SelectSymbol/markSymbol_5"));
			Assert.True(GamePlayer.Click(Manager + "CreateMark(Clone)/Btn_Change"));
			Assert.True(GamePlayer.Click(Manager + "ChangeBox/BG_Round_100/Btn_Right"));
			Assert.True(GamePlayer.WaitUntil(() => Label(Cash) == "800", 10));
			// The emblem objects are numbered one above the stored ids: markBG_3 gives MarkId 2
			// and markSymbol_5 gives SymbolId 4.
			Assert.Equal(2, guild.MarkId);
			Assert.Equal(4, guild.SymbolId);

			Assert.True(GamePlayer.Click(Manager + "GarmunInfo/Btn_GarmunNameEdit"));
			Assert.True(GamePlayer.Type(Manager + "ChangeBox/GarmunNameChange/InputGarmunName", "Swords"));
			Assert.True(GamePlayer.Click(Manager + "ChangeBox/GarmunNameChange/Btn_overLap"));
			// The rename is confirmed only after the overlap check shows tip UiText_390.
			Assert.True(GamePlayer.WaitUntil(() => Label(Manager + "ChangeBox/GarmunNameChange/tip") == LanguageManager.GetText("UiText_390"), 10));
			Assert.True(GamePlayer.Click(Manager + "ChangeBox/BG_Round_100/Btn_Right"));
			Assert.True(GamePlayer.WaitUntil(() => Label(Manager + "GarmunInfo/lb_garmunName") == "Swords", 10));
			Assert.Equal("300", Label(Cash));
			Assert.Equal(300, guild.Master.Ruby);
			// The new name also reaches the master's account as GuildName.
			Assert.Equal("Swords", guild.Master.GuildName);
		}

		[Fact]
		public void AMemberLeavesTheGuildAndTheWindowOffersGuildsToJoin()
		{
			GuildRecord guild = Guild("Blades", "Lead", "Mate");
			OpenGuildWindow("Mate");
			Assert.True(GamePlayer.Click(Info + "Btn_GarmunOut"));
			Assert.True(GamePlayer.Click(PopupOk));
			// Once Mate has left, the window switches to the guildless view, which offers the
			// create toggle.
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find(Window + "NonRegisterUI/Toggle_NonRegister/toggle_create") != null, 10));
			Assert.Equal(0, host.Accounts.Find("token-Mate").GuildUid);
			Assert.Equal(new[] { guild.Master }, guild.Members);
			// The newest news entry is the leave.
			Assert.Equal(GameServer.NewsLeave, guild.News[guild.News.Count - 1].news_type);
		}

		[Fact]
		public void AGuildlessPlayerFindsAGuildByNameAndReadsItsDetails()
		{
			Guild("Blades", "Lead");
			GuildRecord swords = Guild("Swords", "Sage", "Mate");
			lock (host.Accounts.Lock)
			{
				swords.Notify = "Raid8pm";
				// Swords is given a notice and one attendance today, both shown later in its
				// details.
				swords.Attendance[UserAccount.ServerDay(DateTime.UtcNow)] = 1;
			}
			host.Accounts.Add("token-Seeker", "Seeker");
			ReachTheLobby("token-Seeker", null);
			Assert.True(GamePlayer.Click("Menu/Garmun"));
			Assert.True(GamePlayer.WaitUntil(() => Label(Search + "ScrollView/Grid/GarmunChild(Clone)/GarmunInfo/GarmunName") == "Blades", 10));
			Assert.True(GamePlayer.Click(Search + "Btn_GarmunSearch"));
			Assert.True(GamePlayer.Type(Search + "SearchGarmun/InputGarmunName", "Swords"));
			Assert.True(GamePlayer.Click(Search + "SearchGarmun/Btn_ok"));
			Assert.True(GamePlayer.WaitUntil(() => Label(Search + "ScrollView/Grid/GarmunChild(Clone)/GarmunInfo/GarmunName") == "Swords", 10));
			// The search leaves exactly one guild name label, the one for Swords.
			Assert.Single(GamePlayer.Labels().FindAll(l => l.Contains("/GarmunInfo/GarmunName: ")));

			Assert.True(GamePlayer.Click(Search + "ScrollView/Grid/GarmunChild(Clone)/Btn_DetailGarmunInfo"));
			Assert.True(GamePlayer.WaitUntil(() => Label(Window + "View_GarmunInfo/NoticeBorder/NoticeBox/Label") == "Raid8pm", 10));
			Assert.Equal("Hello", Label(Window + "View_GarmunInfo/IntroduceBorder/IntroduceBox/Label"));
			Assert.Equal("Sage", Label(Window + "View_GarmunInfo/BG_GarmunMaster/value"));
			// Today's attendance of 1 shows as "1 / 2".
			Assert.Equal("1 / 2", Label(Window + "View_GarmunInfo/GarmunAttend/curValue"));
		}

		[Fact]
		public void AGuildlessPlayerCancelsAJoinRequestAndOneTheMasterDeclinedIsGone()
		{
			GuildRecord guild = Guild("Swords", "Sage");
			// JoinOption is set directly on the record, so the seeker's request waits for
			// approval.
			guild.JoinOption = (int)NobDefine.JoinOption.NonFreeJoin;
			UserAccount seeker = host.Accounts.Add("token-Seeker", "Seeker");
			ReachTheLobby("token-Seeker", null);
			Assert.True(GamePlayer.Click("Menu/Garmun"));
			const string Child = Search + "ScrollView/Grid/GarmunChild(Clone)/";
			Assert.True(GamePlayer.WaitUntil(() => Label(Child + "GarmunInfo/GarmunName") == "Swords", 10));
			Assert.True(GamePlayer.Click(Child + "Btn_Register"));
			Assert.True(GamePlayer.Click(PopupOk));
			Assert.True(GamePlayer.WaitUntil(() => Label(Child + "Btn_Register/Label") == LanguageManager.GetText("UiText_429"), 10));
			// The first request, confirmed through the popup, changes the button to UiText_429 and
			// puts the seeker in Waiting.
			Assert.Equal(new[] { seeker }, guild.Waiting);
			Assert.True(GamePlayer.Click(Child + "Btn_Register"));
			// A second click cancels the request without a popup, changing the button to
			// UiText_430 and emptying Waiting.
			Assert.True(GamePlayer.WaitUntil(() => Label(Child + "Btn_Register/Label") == LanguageManager.GetText("UiText_430"), 10));
			Assert.Empty(guild.Waiting);

			Assert.True(GamePlayer.Click(Child + "Btn_Register"));
			Assert.True(GamePlayer.Click(PopupOk));
			Assert.True(GamePlayer.WaitUntil(() => Label(Child + "Btn_Register/Label") == LanguageManager.GetText("UiText_429"), 10));
			Req decline = new Req();
			decline.protocol = Protocol.name.GUILD_MEMBER_KICK;
			decline.guild_member_kick = new Packet.GuildMemberKick.Req();
			// A GUILD_MEMBER_KICK with kick_type 2 for the waiting seeker, sent as the master,
			// removes the request behind the client's back.
			decline.guild_member_kick.kick_type = 2;
			decline.guild_member_kick.member_uid = seeker.Uid;
			Assert.Equal(Result.tag.SUCCESS, Call(guild.Master, decline).result);
			// The client still shows a pending request, so this click reaches the server, which
			// answers with toast UiText_437.
			Assert.True(GamePlayer.Click(Child + "Btn_Register"));
			Assert.True(GamePlayer.WaitUntil(() => Label(Toast) == LanguageManager.GetText("UiText_437"), 10));
		}
	}
}
