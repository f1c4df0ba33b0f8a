using System.IO;
using System.Linq;
using Noblesse.Servers;
using NoblessePlayer;
using UnityEngine;
using Xunit;

namespace Noblesse.Tests
{
	// A summon bought in the shop's contract tab (its free draw of the day taken): the server takes its ruby, draws a hero from the row's reward group and adds it to the account; the gacha popup shows that hero and the client's hero list holds it.
	public class GachaTests : ClientTest
	{
		const string Shop = "window(shop)(Clone)/";
		const string Viewer = "Window(PopupGacha)(Clone)/List/char1(Clone)/Result/highUI/";
		const string Viewer10 = "Window(PopupGacha)(Clone)/List/char10(Clone)/Result/highUI/";
		const string Toast = "window(CommonBox)/ToastMessagePanel/Message";

		// the contract tab's n-th row as a user names it: 1 a hero (free once a day), 2 the normal hero (free five times a day), 3 ten heroes, 4 a blood stone, 5 ten blood stones, 6 a soul weapon, 7 ten soul weapons
		static string Row(int n)
		{
			// The first row's name has no suffix; later rows carry "#n", e.g. Row(3) is
			// "child(Clone)#3".
			return Shop + "List/Grid/child(Clone)" + (n > 1 ? "#" + n : string.Empty);
		}

		/// <summary>
		/// True only when the player answers the command with text starting "clicked"; any other
		/// answer counts as a failed click.
		/// </summary>
		static bool Click(string path)
		{
			StringWriter output = new StringWriter();
			GamePlayer.Command("click " + path, output);
			return output.ToString().StartsWith("clicked");
		}

		void OpenContractTab(string token, string nickname)
		{
			ReachTheLobby(token, nickname);
			Assert.True(Click("Menu/Shop"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find(Shop + "Menu/Tap_Contract") != null, 10));
			Assert.True(Click(Shop + "Menu/Tap_Contract"));
		}

		/// <summary>
		/// Clicks the row, waits for the Widget_Type6 confirmation popup, then confirms with its
		/// right button.
		/// </summary>
		void Buy(int row)
		{
			Assert.True(Click(Row(row)));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("LobbyPopupBox/Widget/Widget_Type6") != null, 10));
			Assert.True(Click("LobbyPopupBox/BG_Round_100/Btn_Right"));
		}

		[Fact]
		public void ASummonDrawsAHeroFromTheRowsRewardGroup()
		{
			UserAccount user = host.Accounts.Add("token-gacha", "Summoner");
			// The high hero draw's one free draw is marked taken until 24 hours from now, so row 1
			// charges ruby.
			user.FreeDraws[GameServer.FreeHighHeroType] = new FreeDraw { Count = 1, Next = System.DateTime.UtcNow.AddHours(24) };
			ReachTheLobby("token-gacha", null);
			int ruby = user.Ruby;
			// The expected price comes from ShopDic's goodsBuyValue for the same row.
			int price = host.Game.Tables.Row("ShopDic", NobDefine.Constant.Character_Gacha_High_1).Value.GetProperty("goodsBuyValue").GetInt32();

			Assert.True(GamePlayer.Click("Menu/Shop"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find(Shop + "Menu/Tap_Contract") != null, 10));
			Assert.True(GamePlayer.Click(Shop + "Menu/Tap_Contract"));
			Assert.True(GamePlayer.Click(Shop + "List/Grid/child(Clone)"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("LobbyPopupBox/Widget/Widget_Type6") != null, 10));
			Assert.True(GamePlayer.Click("LobbyPopupBox/BG_Round_100/Btn_Right"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find(Viewer + "BtnOk") != null, 10));

			Assert.Equal(ruby - price, user.Ruby);
			// Two heroes means the starting hero plus the drawn one, which sits at index 1.
			Assert.Equal(2, user.Heroes.Count);
			int drawn = user.Heroes[1].hero_index;
			Assert.Contains(drawn, host.Game.RewardGroup(NobDefine.Constant.Character_Gacha_High_1).Select(row => row.GetProperty("itemIndex").GetInt32()));
			Assert.Equal(LanguageManager.GetText("CharName." + drawn), Label(Viewer + "Item/InfoChar/LabelName"));
			Assert.Equal(drawn, Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(user.Heroes[1].uid).tableIndex);

			Assert.True(GamePlayer.Click(Viewer + "BtnOk"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("Window(PopupGacha)(Clone)") == null, 10));
			// The top bar shows ruby in "N0" form: group separators and no decimals.
			Assert.Equal((ruby - price).ToString("N0"), Label("UI Root/Camera/TopArea/TOP_Cash/Text"));
		}

		// Ten heroes for the ten-draw row's ruby, from the same reward group: the client adds them all and the ten-hero viewer's cards, opened, show their names.
		[Fact]
		public void ATenSummonDrawsTenHeroes()
		{
			UserAccount user = host.Accounts.Add("token-gacha10", "Summon10");
			// With 300 ruby, the 30 left at the end means the ten-draw cost 270.
			user.Ruby = 300;
			OpenContractTab("token-gacha10", null);
			Buy(3);
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find(Viewer10 + "BtnOpenAll") != null, 10));
			Assert.True(Click(Viewer10 + "BtnOpenAll"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find(Viewer10 + "BtnOk") != null, 10));
			StringWriter shown = new StringWriter();
			GamePlayer.Command("show", shown);
			// The names on the opened cards must follow the same order as the account's heroes
			// after the first.
			Assert.Equal(user.Heroes.Skip(1).Select(hero => LanguageManager.GetText("CharName." + hero.hero_index)), shown.ToString().Split(System.Environment.NewLine).Where(line => line.Contains("/InfoChar/LabelName: ")).Select(line => line.Substring(line.IndexOf(": ") + 2)));

			Assert.Equal(30, user.Ruby);
			// 11 heroes is the starting hero plus the ten drawn.
			Assert.Equal(11, user.Heroes.Count);
			Assert.All(user.Heroes.Skip(1), hero => Assert.Contains(hero.hero_index, host.Game.RewardGroup(NobDefine.Constant.Character_Gacha_High_1).Select(row => row.GetProperty("itemIndex").GetInt32())));
			Assert.Equal(11, Singleton<WorldData>.Instance.m_playerData.GetCharCount());
		}

		// A blood stone drawn for gold is added by its item_uid and seen in the character window's blood stone inventory; with that inventory full the client refuses the next draw (UiText_611).
		[Fact]
		public void ABloodStoneDrawIsSeenInTheInventory()
		{
			UserAccount user = host.Accounts.Add("token-stone", "Stoner");
			// With room for a single equipment item, the first stone fills the inventory and the
			// second draw is refused.
			user.EquipMax = 1;
			OpenContractTab("token-stone", null);
			Buy(4);
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("Window(PopupGacha)(Clone)/List/item1(Clone)/Result/highUI/BtnOk") != null, 10));
			Assert.Single(user.Items);
			Assert.Equal(LanguageManager.GetText("ItName." + user.Items[0].item_id), Label("Window(PopupGacha)(Clone)/List/item1(Clone)/Result/highUI/Item/InfoItem/LabelName"));
			Assert.True(Click("Window(PopupGacha)(Clone)/List/item1(Clone)/Result/highUI/BtnOk"));

			Buy(4);
			Assert.True(GamePlayer.WaitUntil(() => Label(Toast) == LanguageManager.GetText("UiText_611"), 10));
			// The refused draw adds no item at the server.
			Assert.Single(user.Items);

			Assert.True(Click("Menu/Back"));
			Assert.True(Click("Menu/Character"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("window(character)(Clone)/Menu/OnCharacterInfo/HighUI/ButtonGroup/LockButton") != null, 10));
			Assert.True(Click("window(character)(Clone)/Menu/OnCharacterInfo/HighUI/BloodStoneBox/StoneObject/Slot(Clone)(Clone)"));
			// "1/1" is one stone held of the one allowed.
			Assert.True(GamePlayer.WaitUntil(() => Label("window(character)(Clone)/Background_StoneScroll/Panel/underButton/value") == "1/1", 10));
		}

		// The normal hero row's free draw (row 5001 for 102) is taken once, then the row shows its timer; a client whose clock runs past it is refused by the server until the account's time comes (FREE_TIME_ERROR, UiText_887).
		[Fact]
		public void AFreeDrawIsRefusedUntilItsTime()
		{
			OpenContractTab("token-free", "Freebie");
			UserAccount user = host.Accounts.Find("token-free");
			// Before the draw, the row's price shows the free text "00117".
			Assert.Equal(LanguageManager.GetText("00117"), Label(Row(2) + "/PriceBG/Price"));
			Buy(2);
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find(Viewer + "BtnOk") != null, 10));
			Assert.Equal(2, user.Heroes.Count);
			// The free draw counts as taken once.
			Assert.Equal(1, user.FreeDraws[GameServer.FreeNormalHeroType].Count);
			Assert.StartsWith("00:", Label(Row(2) + "/freeTime"));
			Assert.Equal("10", Label(Row(2) + "/PriceBG/Price"));

			// 1800 frames run with the time scale at zero, and the scale goes back to 1 before
			// input resumes. Afterwards the row shows free again, while the account's draw time
			// has not come.
			Time.timeScale = 0f;
			Engine.Step(30 * 60);
			Time.timeScale = 1f;
			Assert.True(Click(Viewer + "BtnOk"));
			Assert.True(GamePlayer.WaitUntil(() => Label(Row(2) + "/PriceBG/Price") == LanguageManager.GetText("00117"), 10));
			Buy(2);
			Assert.True(GamePlayer.WaitUntil(() => Label("window(CommonBox)/MessagingPanel/MessagingArea/Text") == LanguageManager.GetText("UiText_887"), 10));
			// The refused draw leaves the heroes and the free count as they were.
			Assert.Equal(2, user.Heroes.Count);
			Assert.Equal(1, user.FreeDraws[GameServer.FreeNormalHeroType].Count);
		}
	}
}
