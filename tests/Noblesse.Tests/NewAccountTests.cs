/*
 * Plays a new account's start through the client. The register window's own nickname checks and
 * the server's refusal of a held name are tested first, then the whole tutorial from register to
 * its end. Tap and Follow click whatever GamePlayer.TutorialTarget points at, advancing talks in
 * between, while HeroSlot finds a hero's slot in the character window. The tutorial test crosses
 * NewRun restarts and checks that the next login resumes from the step the server stored.
 */
using System;
using System.Linq;
using Noblesse.Servers;
using NoblessePlayer;
using UnityEngine;
using Xunit;

namespace Noblesse.Tests
{
	// A new account's start: the register window's own nickname rules, the server's refusal of a name another account holds, and the tutorial from register to the Lobby (its prologue played until its boss's Extreme skill ends it, its three stages started and ended at the server, the windows' steps followed by clicking what it points at, through strengthen, the blood stone and the shop to its end, resumed by a login after the stages).
	public class NewAccountTests : ClientTest
	{
		const string Name = "RegisterUser/InputField";
		const string Register = "RegisterUser/Button";
		const string Result = "ResultWindow/Window/";

		// A click on what the tutorial points at once its pointer shows it, reading on through the talks before it; tapped again while the pointer stays.
		static void Tap(Func<GameObject> target)
		{
			// Tries repeatedly for up to 60: a click counts only when the target is what the
			// tutorial points at, and succeeds once the pointer moves on; otherwise the dialogue
			// collider is clicked to read on.
			Assert.True(GamePlayer.WaitUntil(() =>
			{
				GameObject shown = target();
				if (shown != null && shown == GamePlayer.TutorialTarget())
				{
					GamePlayer.Click(shown);
					GamePlayer.Wait(0.2f);
					return shown != GamePlayer.TutorialTarget();
				}
				GamePlayer.Click("window(Dialogue)(Clone)/Collider");
				return false;
			}, 60));
		}

		static void Tap(params string[] paths)
		{
			foreach (string path in paths)
				Tap(() => GamePlayer.Find(path));
		}

		// The Lobby's guidance followed up to a step: a click on what the tutorial points at, on its screen where it points at nothing, or on the talk.
		static void Follow(TUTORIAL_STEP step)
		{
			// Clicks the pointed object, or else the talk, or else the tutorial panel, until the
			// client's TutorialStep reaches the step.
			Assert.True(GamePlayer.WaitUntil(() =>
			{
				GameObject shown = GamePlayer.TutorialTarget();
				if (shown != null)
					GamePlayer.Click(shown);
				else if (!GamePlayer.Click("window(Dialogue)(Clone)/Collider"))
					GamePlayer.Click("TutorialUI(Clone)/TutorialCamera/Panel_Tutorial");
				GamePlayer.Wait(0.2f);
				return Singleton<WorldData>.Instance.m_playerData.TutorialStep >= step;
			}, 90));
		}

		static GameObject HeroSlot(int group)
		{
			// Null unless the last lobby window is the character window holding a slot for that
			// group.
			EventLobbyCharacter window = LobbyUIManager.Instance.GetLast().m_windowBase as EventLobbyCharacter;
			SlotData slot = window == null ? null : window.m_charScrollUI.GetCharacterSlotByGroupID(group);
			return slot == null ? null : slot.gameObject;
		}

		[Fact]
		public void TheTutorialRunsFromRegisterToItsEndAndTheNextLoginOpensTheLobby()
		{
			// Level 0 makes the new account start the tutorial from the beginning.
			host.Accounts.NewUserTutorialLevel = 0;
			ChooseServerWithToken("token-tutor");
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find(Name) != null, 10));
			Assert.True(GamePlayer.Type(Name, "Tutor"));
			Assert.True(GamePlayer.Click(Register));

			// The prologue's dialogues are clicked through until the step passes TutorialDungeon.
			Assert.True(GamePlayer.WaitUntil(() =>
			{
				GamePlayer.Click("TutorialDialogue(Clone)");
				return Singleton<WorldData>.Instance.m_playerData.TutorialStep > TUTORIAL_STEP.TutorialDungeon;
			}, 120));
			Tap("LevelupWindow(Clone)/BtnClose", Result + "BtnMain");
			Tap("UnderArea/Lobby_StoryMode", "window(SelectAct)(Clone)/BackGround", "window(StoryStageInfo)(Clone)/btnEnter", "window(DeckAndFrendSelect)(Clone)/Deck/btnParty");
			// Heroes of groups 680 and 670 are placed in deck slots 0 and 1.
			Tap(() => HeroSlot(680));
			Tap("deckPanel/slot_deck0");
			Tap(() => HeroSlot(670));
			Tap("deckPanel/slot_deck1", "TOP_Title/btnClose", "window(DeckAndFrendSelect)(Clone)/Deck/btnEnterStage");
			// In the stage, whatever the tutorial points at is tapped twice.
			Tap(GamePlayer.TutorialTarget);
			Tap(GamePlayer.TutorialTarget);
			Tap(Result + "BtnMain");
			Tap("UnderArea/Lobby_StoryMode", "window(SelectAct)(Clone)/BackGround", "window(StoryStageInfo)(Clone)/btnEnter", "window(DeckAndFrendSelect)(Clone)/Deck/btnEnterStage");
			Tap("LevelupWindow(Clone)/BtnClose", Result + "BtnMain");
			// After the third stage the client is back in the Lobby at FrankenTalk1.
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Scene == "Lobby" && Singleton<WorldData>.Instance.m_playerData.TutorialStep == TUTORIAL_STEP.FrankenTalk1, 30));
			Follow(TUTORIAL_STEP.ClickSetParty);
			Assert.True(GamePlayer.WaitUntil(() => Label("TOP_Title/Label") == LanguageManager.GetText("UiText_821"), 10));
			Assert.Equal(GamePlayer.Find("window(character)(Clone)/CharInvenScrollUI(Clone)/ScrollView/Grid/Slot(Clone)"), HeroSlot(10110));
			UserAccount user = host.Accounts.Find("token-tutor");
			lock (host.Accounts.Lock)
			{
				// The server has stored EndDungeon3, the three cleared stages, the four-hero team
				// and level 3.
				Assert.Equal((int)TUTORIAL_STEP.EndDungeon3, user.TutorialLevel);
				Assert.Equal(new[] { 1, 2, 3 }, host.Game.ClearedStoryStagesOf(user).Keys.OrderBy(stage => stage));
				Assert.Equal(new[] { 10681, 10671, 10301, 10005 }, user.Teams[Accounts.MainTeam].hero_list.Select(uid => user.Heroes.Single(hero => hero.uid == uid).hero_index));
				Assert.Equal(3, user.Level);
			}

			// A fresh run logs in again and must resume at FrankenTalk1 from the server's stored
			// level.
			NewRun();
			ReachTheLobby("token-tutor", null);
			Assert.True(GamePlayer.WaitUntil(() => Singleton<WorldData>.Instance.m_playerData.TutorialStep == TUTORIAL_STEP.FrankenTalk1, 10));
			Follow(TUTORIAL_STEP.TutorialEnd);
			lock (host.Accounts.Lock)
			{
				// The tutorial's end leaves its mark on the account: leader 10005, a skill at
				// level 1, an enchanted 10301 wearing item 13011002, and one normal free draw.
				Assert.Equal(10005, user.Heroes.Single(hero => hero.uid == user.Teams[Accounts.MainTeam].leader_uid).hero_index);
				Assert.Equal(1, user.Heroes.Single(hero => hero.hero_index == 10671).skill_list.Single(skill => skill.skill_id == 1000001).skill_lv);
				Assert.DoesNotContain(user.Heroes, hero => hero.hero_index == 101101);
				Assert.True(user.Heroes.Single(hero => hero.hero_index == 10301).enchant_lv > 0);
				Assert.Contains(user.Items.Single(item => item.item_id == 13011002).item_uid, user.Heroes.Single(hero => hero.hero_index == 10301).slot_list);
				Assert.Equal(1, user.FreeDraws[GameServer.FreeNormalHeroType].Count);
			}
			Assert.True(GamePlayer.WaitUntil(() => user.TutorialLevel == (int)TUTORIAL_STEP.TutorialEnd, 10));
			// No quit window was opened along the way.
			Assert.DoesNotContain("open: WindowApplicationQuit", GamePlayer.Show());

			NewRun();
			ReachTheLobby("token-tutor", null);
			// A third login starts at TutorialEnd and shows the attendance popup, which Back
			// closes.
			Assert.Equal(TUTORIAL_STEP.TutorialEnd, Singleton<WorldData>.Instance.m_playerData.TutorialStep);
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("Popup(AttendReward)") != null, 10));
			Assert.True(GamePlayer.Click("Menu/Back"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("Popup(AttendReward)") == null, 10));
		}

		[Fact]
		public void RefusedNicknamesShowTheGamesMessagesAndAnotherNameRegisters()
		{
			host.Accounts.Add("token-held", "Taken");
			ChooseServerWithToken("token-new");
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find(Name) != null, 10));
			foreach (var refused in new[] { Tuple.Create("", "DefaultLocal_37"), Tuple.Create("a b", "DefaultLocal_38"), Tuple.Create("ab#c", "DefaultLocal_39"), Tuple.Create("A", "DefaultLocal_40"), Tuple.Create("NineChars", "DefaultLocal_40"), Tuple.Create("党员", "DefaultLocal_41") })
			{
				// The waits let the previous toast and the host's clock move on before
				// LastActivity is sampled.
				GamePlayer.Wait(0.5f);
				DateTime before = host.LastActivity;
				Assert.True(GamePlayer.Type(Name, refused.Item1));
				Assert.True(GamePlayer.Click(Register));
				Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Labels().Any(l => l.EndsWith("ToastMessagePanel/Message: " + LanguageManager.GetText(refused.Item2))), 5), refused.Item1);
				GamePlayer.Wait(0.5f);
				// An unchanged LastActivity shows the refusal came from the client, without a
				// request to the host.
				Assert.Equal(before, host.LastActivity);
			}
			Assert.Null(host.Accounts.Find("token-new"));

			Assert.True(GamePlayer.Type(Name, "Taken"));
			Assert.True(GamePlayer.Click(Register));
			// A name another account holds is refused with DefaultLocal_42, and no account is
			// created.
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Labels().Any(l => l.EndsWith(": " + LanguageManager.GetText("DefaultLocal_42"))), 10));
			Assert.Null(host.Accounts.Find("token-new"));

			Assert.True(GamePlayer.Click("window(CommonBox)/MessagingPanel/BtnMessagingAlone"));
			Assert.True(GamePlayer.Type(Name, "Newcomer"));
			Assert.True(GamePlayer.Click(Register));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Scene == "Lobby" && Label("UI Root/Camera/TopArea/TOP_Profile/nickName") == "Newcomer", 30));
			Assert.Equal("Newcomer", host.Accounts.Find("token-new").Nickname);
		}
	}
}
