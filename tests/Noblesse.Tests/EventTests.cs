/*
 * Each test seeds the game server or the account before login, presses a receive button in the
 * game and then checks three things: the toast text, the account's mailbox (user.Posts) and the
 * server's record of what was taken. Each repeats the press and expects no new post, proving the
 * reward is paid once. The server state is seeded under host.Accounts.Lock, except in the buff
 * test, which adds events to host.Game.Events without it.
 */
using System;
using System.Linq;
using noblesse;
using Noblesse.Servers;
using NoblessePlayer;
using Xunit;

namespace Noblesse.Tests
{
	// The event window from the Lobby and the event attendance popup at the Lobby's entry: a finished achievement goal and the last goal's reward, the play time's reward and the day's attendance at an event the server runs go to the mailbox once; a buff event the server holds shows in the Lobby, an account buff as its top button.
	public class EventTests : ClientTest
	{
		const string Window = "window(EventUI)(Clone)/";
		const string Toast = "window(CommonBox)/ToastMessagePanel/Message";

		void OpenEventWindow()
		{
			// The event window counts as open once the play-time panel's remaining-time label
			// exists.
			Assert.True(GamePlayer.Click("Menu/Back"));
			Assert.True(GamePlayer.Click("Menu/EventUI"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find(Window + "EventPlayingGame/lbRemainTime") != null, 10));
		}

		[Fact]
		public void AFinishedAchievementAndTheLastGoalAreRewardedOnce()
		{
			UserAccount user = host.Accounts.Add("token-achiever", "Achiever");
			lock (host.Accounts.Lock)
				user.EventQuests[GameServer.EventAchieve] = new Common.EventQuestInfo { event_type = GameServer.EventAchieve, last_index = 2000, action_id = 5, action_cnt = 1 };
			ReachTheLobby("token-achiever", null);
			OpenEventWindow();

			Assert.True(GamePlayer.Click(Window + "Menu/Toggle_2"));
			Assert.True(GamePlayer.WaitUntil(() => Label(Window + "EventAchieve/ChildList/Grid/Group/0/Slider/ActionCount") == "1/1", 10));
			Assert.True(GamePlayer.Click(Window + "EventAchieve/ChildList/Grid/Group/0/Btn_Receive"));
			Assert.True(GamePlayer.WaitUntil(() => Label(Window + "EventAchieve/ChildList/Grid/Group/0/Btn_Receive/ActionCount") == LanguageManager.GetText("UiText_5431"), 10));
			Assert.Equal(LanguageManager.GetText("UiText_184"), Label(Toast));
			// With its only goal received, the top slider reads 100% of one.
			Assert.Equal("100%(1/1)", Label(Window + "EventAchieve/BG_Top/Slider/Label"));

			Assert.True(GamePlayer.Click(Window + "EventAchieve/BG_Top/Btn_Receive"));
			Assert.True(GamePlayer.WaitUntil(() => user.Posts.Count == 2, 10));
			// The top button pays two posts, gold first and ruby second, and moves the quest's
			// last_index to EventFinishIndex.
			Assert.Equal(new[] { GameServer.GoldItem, GameServer.RubyItem }, user.Posts.Select(post => post.item_id));
			Assert.Equal(new[] { 1000, 100 }, user.Posts.Select(post => post.count));
			Assert.Equal(GameServer.EventFinishIndex, user.EventQuests[GameServer.EventAchieve].last_index);
			// After that, the button no longer takes a click.
			Assert.False(GamePlayer.Click(Window + "EventAchieve/BG_Top/Btn_Receive"));
		}

		[Fact]
		public void ThePlayTimesRewardIsTakenOnce()
		{
			UserAccount user = host.Accounts.Add("token-player", "Player");
			lock (host.Accounts.Lock)
			{
				// The play day is today in the server's days and play began 11 minutes ago: the
				// first play-time reward can be taken, while the second press gets UiText_186 and
				// no post.
				user.PlayDay = UserAccount.ServerDay(DateTime.UtcNow);
				user.PlayStart = DateTime.UtcNow.AddMinutes(-11);
			}
			ReachTheLobby("token-player", null);
			OpenEventWindow();

			Assert.True(GamePlayer.Click(Window + "EventPlayingGame/1/Btn_Receive"));
			Assert.True(GamePlayer.WaitUntil(() => Label(Toast) == LanguageManager.GetText("UiText_184"), 10));
			Assert.NotNull(GamePlayer.Find(Window + "EventPlayingGame/1/Complete"));
			Assert.Equal(1, user.PlayRewardIndex);
			noblesse.Packet.GetPostList.Ack.PostInfo post = Assert.Single(user.Posts);
			Assert.Equal(GameServer.GoldItem, post.item_id);
			Assert.Equal(1000, post.count);

			Assert.True(GamePlayer.Click(Window + "EventPlayingGame/2/Btn_Receive"));
			Assert.True(GamePlayer.WaitUntil(() => Label(Toast) == LanguageManager.GetText("UiText_186"), 10));
			Assert.Single(user.Posts);
		}

		[Fact]
		public void TheEventAttendancePopupTakesTheDaysRewardOnce()
		{
			// The attendance event is added to host.Game before login, so its popup opens at the
			// Lobby's entry.
			host.Game.AttendEvents.Add(Define.AttendType.ATTEND_TYPE_EVENT_1);
			UserAccount user = host.Accounts.Add("token-attender", "Attender");
			ReachTheLobby("token-attender", null);
			Assert.True(GamePlayer.Click("Menu/Back"));

			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("window(SpecialAttend)/btnAttend") != null, 10));
			// Mark/0 appears only once the day's attendance is recorded.
			Assert.Null(GamePlayer.Find("window(SpecialAttend)/Mark/0"));
			Assert.True(GamePlayer.Click("window(SpecialAttend)/btnAttend"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("window(SpecialAttend)/Mark/0") != null, 10));
			// UiText_774 is filled with 1, the attendance count after this first press.
			Assert.Equal(string.Format(LanguageManager.GetText("UiText_774"), 1), Label(Toast));
			noblesse.Packet.GetPostList.Ack.PostInfo post = Assert.Single(user.Posts);
			Assert.Equal(GameServer.GoldItem, post.item_id);
			Assert.Equal(1000, post.count);

			Assert.True(GamePlayer.Click("window(SpecialAttend)/btnAttend"));
			// A second press the same day gets UiText_356 and adds no post.
			Assert.True(GamePlayer.WaitUntil(() => Label(Toast) == LanguageManager.GetText("UiText_356"), 10));
			Assert.Single(user.Posts);
		}

		[Fact]
		public void ABuffEventTheServerHoldsShowsInTheLobby()
		{
			// One event with index 9901 and one with the gold-bonus account buff's index, each
			// ending an hour from now, which the Lobby shows as the shop's RubyEvent mark and the
			// AccountBuffBtn.
			host.Game.Events.Add(new ServerEvent(9901, 20, DateTime.UtcNow.AddHours(1)));
			host.Game.Events.Add(new ServerEvent((int)NobDefine.AccountBuffIndex.Shop_GoldBonus, 10, DateTime.UtcNow.AddHours(1)));
			ReachTheLobby("token-buffed", "Buffed");
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("UnderArea/Lobby_Shop/RubyEvent") != null, 10));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("AccountBuffBtn(Clone)") != null, 10));
		}
	}
}
