/*
 * Delivers choice mails to a lobby account and takes them through the present window. In one test
 * the mail is a reward queued on the game server that shows up only after the window is refreshed.
 * In the other the post is placed directly. Each ends with the server holding the chosen hero or
 * soul weapon, the post removed, and the client showing the result.
 */
using System.Linq;
using Noblesse.Servers;
using NoblessePlayer;
using UnityEngine;
using Xunit;

namespace Noblesse.Tests
{
	// A pushed reward reaches the mailbox when the present window is refreshed (PUSH_ITEM_REWARD); it is a choice mail, whose hero is chosen in the character window from the choice table's row and taken (GET_POST_CHOICE_ITEM); the server adds that hero and the gacha popup shows it; a soul weapon choice mail is chosen in the soul weapon choice window and gives that soul weapon.
	public class MailboxChoiceTests : ClientTest
	{
		const string Present = "window(present)(Clone)/";
		const string Select = "window(character)(Clone)/Menu/OnCharacterSelect/HighUI/";

		[Fact]
		public void APushedChoiceMailGivesTheChosenHero()
		{
			ReachTheLobby("token-choice", "Chooser");
			UserAccount user = host.Accounts.Find("token-choice");
			const int choiceTicket = 30101;
			// The reward is only queued; user.Posts gets it when the present window's refresh asks
			// the server.
			host.Game.QueuePushReward(user, GameServer.ChoiceHeroCategory, choiceTicket, 1, "choice");

			Assert.True(GamePlayer.Click("Menu/Present"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find(Present + "Btn_Refresh") != null, 10));
			Assert.True(GamePlayer.Click(Present + "Btn_Refresh"));
			Assert.True(GamePlayer.WaitUntil(() => user.Posts.Count == 1, 10));
			Assert.True(GamePlayer.Click(Present + "Menu/Toggle_Items"));
			// The reward label 1 shows the mail is listed under the items toggle.
			Assert.True(GamePlayer.WaitUntil(() => Label(Present + "ScrollView/Grid/PresentChild(Clone)/BG_Reward/Text") == "1", 10));
			Assert.True(GamePlayer.Click(Present + "ScrollView/Grid/PresentChild(Clone)/ButtonReceive"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find(Select + "name") != null, 10));
			// The choice row offers two heroes, and the test takes the second.
			Assert.Equal(2, GamePlayer.Find("window(character)(Clone)/CharInvenScrollUI(Clone)/ScrollView/Grid").transform.childCount);
			Assert.True(Command("click window(character)(Clone)/CharInvenScrollUI(Clone)/ScrollView/Grid/Slot(Clone)#2"));
			// The name is read before selecting so it can be compared with the gacha popup and
			// with the server's new hero.
			string chosen = Label(Select + "name");
			Assert.True(GamePlayer.Click(Select + "Btn_Select"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("window(CommonBox)/MessagingPanel/BtnMessagingOk") != null, 10));
			Assert.True(GamePlayer.Click("window(CommonBox)/MessagingPanel/BtnMessagingOk"));
			Assert.True(GamePlayer.WaitUntil(() => Label("Window(PopupGacha)(Clone)/List/charGet(Clone)/Result/highUI/Item/InfoChar/LabelName") == chosen, 10));
			// The present count returns to 0 of MAX_PRESENT_SHOW_COUNT once the mail is taken.
			Assert.True(GamePlayer.WaitUntil(() => Label(Present + "BG_Count/PresentCount") == "0/" + NobDefine.Constant.MAX_PRESENT_SHOW_COUNT, 10));
			Assert.Empty(user.Posts);
			Assert.Equal(2, user.Heroes.Count);
			// The new hero is the account's second, and its CharName key gives the name that was
			// chosen.
			Assert.Equal(chosen, LanguageManager.GetText("CharName." + user.Heroes[1].hero_index));
			Assert.NotNull(Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(user.Heroes[1].uid));
		}

		[Fact]
		public void ASoulWeaponChoiceMailGivesTheChosenSoulWeapon()
		{
			ReachTheLobby("token-choice-weapon", "Chooser");
			UserAccount user = host.Accounts.Find("token-choice-weapon");
			// The post is placed directly, so no refresh is needed before opening the items list.
			host.Game.PlacePost(user, 30301, 1, "GM", "choice", 3600);

			Assert.True(GamePlayer.Click("Menu/Present"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find(Present + "Menu/Toggle_Items") != null, 10));
			Assert.True(GamePlayer.Click(Present + "Menu/Toggle_Items"));
			Assert.True(GamePlayer.WaitUntil(() => Label(Present + "ScrollView/Grid/PresentChild(Clone)/BG_Reward/Text") == "1", 10));
			Assert.True(GamePlayer.Click(Present + "ScrollView/Grid/PresentChild(Clone)/ButtonReceive"));
			const string Choice = "window(SoulweaponChoice)(Clone)/";
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find(Choice + "Background_StoneScroll/ScrollView/Grid") != null, 10));
			SlotData[] slots = GamePlayer.Find(Choice + "Background_StoneScroll/ScrollView/Grid").GetComponentsInChildren<SlotData>();
			Assert.Equal(2, slots.Length);
			// The weapon is chosen by table index 312001, not by slot position.
			Assert.True(UIButton.Click(slots.Single(slot => slot.GetItemData().tableIndex == 312001).gameObject));
			Assert.True(GamePlayer.Click(Choice + "Btn_Select"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("window(CommonBox)/MessagingPanel/BtnMessagingOk") != null, 10));
			Assert.True(GamePlayer.Click("window(CommonBox)/MessagingPanel/BtnMessagingOk"));
			// Waits for both sides: the server's post gone and the client's sub item inventory
			// holding 312001.
			Assert.True(GamePlayer.WaitUntil(() => user.Posts.Count == 0 && Singleton<WorldData>.Instance.m_playerData.GetItemByTableIndex(NobDefine.INVENTORY_TYPE.SubItem, 312001) != null, 10));
			Assert.Equal(312001, user.Items.Single().item_id);
		}
	}
}
