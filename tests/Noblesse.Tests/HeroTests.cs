/*
 * Drives the game client through the Lobby's character window and the windows it leads to, then
 * checks both what the UI shows and what the host's account records hold. Each test registers an
 * account under its own token and stores it in user. It seeds heroes with Give and currencies
 * under host.Accounts.Lock, opens the window with OpenCharacterWindow, and picks heroes with
 * ClickHero. Clicks go through GamePlayer, waits poll with timeouts in seconds, and each growth is
 * confirmed with the LobbyPopupBox's right button. user must be assigned before Give runs, because
 * Give adds heroes to it.
 */
using System.IO;
using System.Linq;
using noblesse;
using Noblesse.Servers;
using NoblessePlayer;
using UnityEngine;
using Xunit;

namespace Noblesse.Tests
{
	// The character window from the Lobby and the growths it offers: each sends its protocol, the server spends the account's heroes and currencies at the table's costs and keeps the result, and the window shows the reply.
	public class HeroTests : ClientTest
	{
		/// <summary>
		/// The scene paths below are built from these prefixes. Card is the hero card, whose
		/// ButtonGroup holds the growth buttons; Inventory is the grid of hero slots that ClickHero
		/// scans.
		/// </summary>
		const string Window = "window(character)(Clone)/";
		const string Inventory = Window + "CharInvenScrollUI(Clone)/ScrollView/Grid";
		const string Card = Window + "Menu/OnCharacterInfo/HighUI/";
		/// <summary>
		/// Refusals and confirmations are checked by comparing this label's text with the game's
		/// localized strings.
		/// </summary>
		const string Toast = "window(CommonBox)/ToastMessagePanel/Message";

		/// <summary>
		/// Assigned at the start of each test from host.Accounts.Add; Give and the server-side
		/// assertions read it.
		/// </summary>
		UserAccount user;

		/// <summary>
		/// Adds a hero of the given table index to the account and sets its level and enchant
		/// level. Later assertions read the returned object under the lock to see what the server
		/// did to it, for example hero.enchant_lv after an enchant.
		/// </summary>
		Common.HeroInfo Give(int heroIndex, int level = 1, int enchant = 0)
		{
			// The account is changed under the same lock that the assertions take before reading
			// it.
			lock (host.Accounts.Lock)
			{
				Common.HeroInfo hero = user.AddHero(heroIndex);
				hero.level = level;
				hero.enchant_lv = enchant;
				return hero;
			}
		}

		/// <summary>
		/// Reaches the Lobby with the token, presses Back once, then the Character menu button. The
		/// codex and mailbox tests take the same Back-then-button path to their windows.
		/// </summary>
		void OpenCharacterWindow(string token)
		{
			ReachTheLobby(token, null);
			Assert.True(GamePlayer.Click("Menu/Back"));
			Assert.True(GamePlayer.Click("Menu/Character"));
			// The card's first function button appearing is taken as the sign that the window is
			// ready. WaitUntil gives up after 10 seconds and the Assert then fails.
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find(Card + "ButtonGroup/Btn_Function_1") != null, 10));
		}

		// A user taps the hero's slot in the window's hero list.
		static void ClickHero(int uid)
		{
			// Finds the slot by the hero's uid (dbIndex), not by its position, so the order of the
			// list does not matter.
			Transform grid = GamePlayer.Find(Inventory).transform;
			// Inactive slots and slots without character data are skipped. If no slot matches,
			// First throws and the test fails there.
			GameObject slot = Enumerable.Range(0, grid.childCount).Select(i => grid.GetChild(i).gameObject)
				.First(go => go.activeInHierarchy && go.GetComponent<SlotData>().GetCharData() != null && go.GetComponent<SlotData>().GetCharData().dbIndex == uid);
			// Clicks through the command path of the found slot rather than a fixed scene path,
			// because slot objects share the same name.
			Assert.True(Command("click " + GamePlayer.CommandPath(slot)));
		}

		/// <summary>
		/// Sends a raw request through the client's network manager and blocks until a reply
		/// arrives. Success and failure both fill answer, so the wait ends either way; the caller
		/// reads the Ack's fields.
		/// </summary>
		Ack Send(Req req)
		{
			Ack answer = null;
			Singleton<NetWork.NetworkManager>.Instance.Send(req, res => answer = res, res => answer = res);
			Assert.True(GamePlayer.WaitUntil(() => answer != null, 10));
			return answer;
		}

		[Fact]
		public void TeamSettingAddsAHeroAndTheDeckClearButtonTakesItOut()
		{
			user = host.Accounts.Add("token-team", "Teamer");
			Common.HeroInfo hero = Give(10003);
			OpenCharacterWindow("token-team");

			// Btn_Party switches the window to team setting. The hero clicked next is then placed
			// by clicking a deck slot.
			Assert.True(GamePlayer.Click(Window + "CharInvenScrollUI(Clone)/UnderPanel/Btn_Party"));
			ClickHero(hero.uid);
			Assert.True(GamePlayer.Click(Window + "Menu/OnTeamSetting/DeckInfo/deckPanel/slot_deck1"));
			// slot_deck1 maps to the main deck's LEFT position in the client's player data. The
			// wait ends once the client holds the hero's uid there.
			Assert.True(GamePlayer.WaitUntil(() => Singleton<WorldData>.Instance.m_playerData.GetDeckCharacter(NobDefine.DECK_NUM.DECK_MAIN, NobDefine.DECK_POS.LEFT) == hero.uid, 10));
			Req list = new Req();
			list.protocol = Protocol.name.GET_TEAM_LIST;
			// Reads the teams back from the server to check that the placement was stored, not
			// only shown. Single fails if the main team is missing or appears twice.
			Common.MyTeamInfo main = Send(list).get_team_list.TeamInfo.Single(team => team.team_idx == Accounts.MainTeam);
			// The placed hero is expected at index 1 of the main team's hero_list.
			Assert.Equal(hero.uid, main.hero_list[1]);
			// The leader is expected to stay the account's first hero.
			Assert.Equal(user.Heroes[0].uid, main.leader_uid);

			// Going back to the Lobby and reopening the window makes the card show the hero's team
			// state anew before the clear button is used.
			Assert.True(GamePlayer.Click("Menu/Back"));
			Assert.True(GamePlayer.Click("Menu/Character"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find(Card + "ButtonGroup/Btn_Function_1") != null, 10));
			ClickHero(hero.uid);
			Assert.True(GamePlayer.Click(Card + "ButtonGroup/DeckClearButton"));
			// Clearing from the card is confirmed by the UiText_837 toast. After it, the client's
			// LEFT slot holds 0 and the server no longer counts the hero in a team.
			Assert.True(GamePlayer.WaitUntil(() => Label(Toast) == LanguageManager.GetText("UiText_837"), 10));
			Assert.Equal(0, Singleton<WorldData>.Instance.m_playerData.GetDeckCharacter(NobDefine.DECK_NUM.DECK_MAIN, NobDefine.DECK_POS.LEFT));
			lock (host.Accounts.Lock)
				Assert.False(user.InTeam(hero.uid));
		}

		[Fact]
		public void ASkillTipClosesWithOneBackTheSecondTeamTabShowsItsEmptyTeamAndBackClosesTheWindowToTheLobby()
		{
			user = host.Accounts.Add("token-tabs", "Tabber");
			Common.HeroInfo hero = Give(11006);
			OpenCharacterWindow("token-tabs");
			// GamePlayer.Command writes its messages into output instead of failing. The check
			// further down on output covers every command up to that point.
			StringWriter output = new StringWriter();
			ClickHero(hero.uid);
			// Clicking a skill slot on the card opens a CommonMsgBox tip.
			GamePlayer.Command("click " + Card + "SkillObject/Slot(Clone)(Clone)", output);
			Assert.Contains("open: CommonMsgBox", GamePlayer.Show());
			// One Back closes only that tip and leaves the window open.
			GamePlayer.Command("click Menu/Back", output);
			Assert.DoesNotContain("open: CommonMsgBox", GamePlayer.Show());
			GamePlayer.Command("click " + Window + "CharInvenScrollUI(Clone)/UnderPanel/Btn_Party", output);
			// With the hero on the first deck, the team's Vital shows 1,000.
			Assert.Equal("1,000", Label(Window + "Menu/OnTeamSetting/DeckInfo/TeamStatus/Vital/value"));
			// Waits a tenth of a second before the second deck tab is clicked.
			GamePlayer.Wait(0.1f);
			GamePlayer.Command("click " + Window + "Menu/OnTeamSetting/Button_Deck2", output);
			// The second deck tab switches the client's current deck to 2. That deck is empty, so
			// Vital shows 0 and no popup list is opened.
			Assert.Equal((NobDefine.DECK_NUM)2, Singleton<WorldData>.Instance.m_playerData.CurDeckNum());
			Assert.Equal("0", Label(Window + "Menu/OnTeamSetting/DeckInfo/TeamStatus/Vital/value"));
			Assert.DoesNotContain("open: UIPopupList", GamePlayer.Show());

			// The first Back leaves team setting and the second closes the window. Neither may
			// report "nothing to click".
			GamePlayer.Command("click Menu/Back", output);
			GamePlayer.Command("click Menu/Back", output);
			Assert.DoesNotContain("nothing to click", output.ToString());
			Assert.Null(GamePlayer.Find(Window + "Menu"));
			// With the window closed, the top title label is gone and no popup is listed as open.
			Assert.Null(Label("UI Root/Camera/TopArea/TOP_Title/Label"));
			Assert.DoesNotContain("open:", GamePlayer.Show());
			// Back in the Lobby itself opens the quit window, and a further Back closes it again.
			GamePlayer.Command("click Menu/Back", output);
			Assert.Contains("open: WindowApplicationQuit", GamePlayer.Show());
			GamePlayer.Command("click Menu/Back", output);
			Assert.DoesNotContain("open: WindowApplicationQuit", GamePlayer.Show());
		}

		[Fact]
		public void EnchantSpendsMaterialHeroesAndGoldForEnchantLevels()
		{
			user = host.Accounts.Add("token-enchant", "Enchanter");
			// The hero to enchant is level 20. The two materials are a level 1 and a level 5 hero,
			// which are consumed by the enchant.
			Common.HeroInfo hero = Give(11003, 20);
			Common.HeroInfo first = Give(10001), second = Give(12003, 5);
			OpenCharacterWindow("token-enchant");

			ClickHero(hero.uid);
			// For this hero the first function button opens the strengthen panel. Heroes clicked
			// afterwards become materials.
			Assert.True(GamePlayer.Click(Card + "ButtonGroup/Btn_Function_1"));
			ClickHero(first.uid);
			ClickHero(second.uid);
			// The panel previews the level reached with both materials, +2, and its gold cost,
			// 6,000.
			Assert.Equal("+2", Label(Window + "Menu/OnCharacterStrengthen/DefaultWidget/BG_Slider/afterValue"));
			Assert.Equal("6,000", Label(Window + "Menu/OnCharacterStrengthen/CashAmount/LabelValue"));
			Assert.True(GamePlayer.Click(Window + "Menu/OnCharacterStrengthen/Button_Strengthen"));
			Assert.True(GamePlayer.Click("LobbyPopupBox/BG_Round_100/Btn_Right"));
			// The before-value turning +2 shows that the client applied the server's reply. This
			// wait allows 20 seconds.
			Assert.True(GamePlayer.WaitUntil(() => Label(Window + "Menu/OnCharacterStrengthen/DefaultWidget/BG_Slider/beforeValue") == "+2", 20));
			// The account starts from 10,000 gold: 10,000 − 6,000 = 4,000, both on the top bar and
			// on the server.
			Assert.Equal("4,000", Label("UI Root/Camera/TopArea/TOP_Goods/Text"));
			lock (host.Accounts.Lock)
			{
				Assert.Equal(2, hero.enchant_lv);
				// Besides the level, the hero's enchant exp of 6 is kept on the server.
				Assert.Equal(6, hero.enchant_exp);
				Assert.Equal(4000UL, user.Gold);
				Assert.Null(user.Hero(first.uid));
				Assert.Null(user.Hero(second.uid));
			}
		}

		[Fact]
		public void ComposeTurnsTwoMaxedHeroesIntoOneOfTheNextGrade()
		{
			user = host.Accounts.Add("token-compose", "Composer");
			// Two heroes with the same table index, both at level 20 and enchant 5, are needed for
			// compose.
			Common.HeroInfo hero = Give(11003, 20, 5), partner = Give(11003, 20, 5);
			lock (host.Accounts.Lock)
			{
				user.Gold = 200000;
				user.AttackStone = 100;
			}
			OpenCharacterWindow("token-compose");

			ClickHero(hero.uid);
			// For this hero the second function button opens compose. The same button opens
			// transcend for the level 50 hero in the transcend test.
			Assert.True(GamePlayer.Click(Card + "ButtonGroup/Btn_Function_2"));
			ClickHero(partner.uid);
			// Compose shows a 15,000 gold cost. 200,000 − 15,000 = 185,000 remain, and 30 of the
			// 100 attack stones are spent, leaving 70.
			Assert.Equal("15,000", Label(Window + "Menu/OnCharacterCombine/BG_NeedGold/value"));
			Assert.True(GamePlayer.Click(Window + "Menu/OnCharacterCombine/Button_Combine"));
			Assert.True(GamePlayer.Click("LobbyPopupBox/BG_Round_100/Btn_Right"));
			// A gacha popup shows the result, and its appearing is what the test waits on.
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("Window(PopupGacha)(Clone)") != null, 10));
			lock (host.Accounts.Lock)
			{
				Assert.Null(user.Hero(hero.uid));
				Assert.Null(user.Hero(partner.uid));
				// The made hero is the last one in the account's list. Its CharDataDic row carries
				// value 4, and the client knows it under the same table index.
				Common.HeroInfo made = user.Heroes.Last();
				Assert.Equal(4, host.Game.Tables.Row("CharDataDic", made.hero_index).Value.GetProperty("value").GetInt32());
				Assert.Equal(made.hero_index, Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(made.uid).tableIndex);
				Assert.Equal(185000UL, user.Gold);
				Assert.Equal(70, user.AttackStone);
			}
			// The consumed hero has left the client's player data as well as the server's.
			Assert.Null(Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(hero.uid));
		}

		[Fact]
		public void EvolutionSpendsThreeHeroesOfTheGradeForTheNextForm()
		{
			user = host.Accounts.Add("token-evolve", "Evolver");
			Common.HeroInfo hero = Give(11003, 20, 5);
			// Evolution takes three heroes with the same table index, all at level 1.
			Common.HeroInfo[] materials = { Give(12003), Give(12003), Give(12003) };
			lock (host.Accounts.Lock)
			{
				user.Gold = 200000;
				user.AttackStone = 100;
			}
			OpenCharacterWindow("token-evolve");

			ClickHero(hero.uid);
			// For this hero the third function button opens evolution. The same button opens
			// awakening in the awaken test.
			Assert.True(GamePlayer.Click(Card + "ButtonGroup/Btn_Function_3"));
			foreach (Common.HeroInfo material in materials)
				ClickHero(material.uid);
			Assert.True(GamePlayer.Click(Window + "Menu/OnCharacterEvolution/Button_Evolution"));
			Assert.True(GamePlayer.Click("LobbyPopupBox/BG_Round_100/Btn_Right"));
			// The client's copy of the hero switching to table index 11004 marks that the reply
			// was applied. The hero keeps its uid but drops back to level 1.
			Assert.True(GamePlayer.WaitUntil(() => Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(hero.uid).tableIndex == 11004, 10));
			Assert.Equal(1, Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(hero.uid).level);
			lock (host.Accounts.Lock)
			{
				Assert.Equal(11004, hero.hero_index);
				Assert.Equal(1, hero.level);
				Assert.All(materials, material => Assert.Null(user.Hero(material.uid)));
				// 200,000 − 30,000 = 170,000 gold and 100 − 30 = 70 attack stones.
				Assert.Equal(170000UL, user.Gold);
				Assert.Equal(70, user.AttackStone);
			}
		}

		// the second enchant needs two scrolls: the server refuses it for the missing one and the window shows the game's message
		[Fact]
		public void SkillEnchantSpendsScrollsAndIsRefusedWithoutThem()
		{
			user = host.Accounts.Add("token-skill", "Scholar");
			Common.HeroInfo hero = Give(11006, 50, 5);
			lock (host.Accounts.Lock)
				user.SkillScrolls = 1;
			OpenCharacterWindow("token-skill");
			// Scene prefix for the skill enchant panel.
			const string Widget = Window + "Menu/OnSkillStrengthen/";

			ClickHero(hero.uid);
			Assert.True(GamePlayer.Click(Card + "ButtonGroup/Btn_SkillEnchant"));
			// The first enchant costs one scroll, which is exactly what the account holds.
			Assert.Equal("1", Label(Widget + "Cost_Scroll/LabelScroll"));
			Assert.True(GamePlayer.Click(Widget + "BtnOK"));
			Assert.True(GamePlayer.Click("LobbyPopupBox/BG_Round_100/Btn_Right"));
			Assert.True(GamePlayer.WaitUntil(() => Label(Widget + "InfoBefore/LabelName") == "Lv 1", 10));
			lock (host.Accounts.Lock)
			{
				Assert.Equal(1, hero.skill_list.Single(skill => skill.skill_id == 1102).skill_lv);
				Assert.Equal(0, user.SkillScrolls);
				// The first enchant also costs 1,000 gold: 10,000 − 1,000 = 9,000.
				Assert.Equal(9000UL, user.Gold);
			}

			// After the first enchant the panel asks for two scrolls, while the account holds
			// none.
			Assert.Equal("2", Label(Widget + "Cost_Scroll/LabelScroll"));
			Assert.True(GamePlayer.Click(Widget + "BtnOK"));
			Assert.True(GamePlayer.Click("LobbyPopupBox/BG_Round_100/Btn_Right"));
			// Builds the expected refusal text the way the client does: the 00027 text formatted
			// with the UiText_317 name, then passed through JosaTranslator.
			string lack = JosaTranslator.Instance().Translate(string.Format(LanguageManager.GetText("00027"), LanguageManager.GetText("UiText_317")));
			Assert.True(GamePlayer.WaitUntil(() => Label(Toast) == lack, 10));
			// After the refusal the skill level, the label and the gold stay as they were.
			Assert.Equal("Lv 1", Label(Widget + "InfoBefore/LabelName"));
			lock (host.Accounts.Lock)
			{
				Assert.Equal(1, hero.skill_list.Single(skill => skill.skill_id == 1102).skill_lv);
				Assert.Equal(9000UL, user.Gold);
			}
		}

		[Fact]
		public void ConvertTurnsAHeroIntoAnotherOfItsGradeForStonesAndGold()
		{
			user = host.Accounts.Add("token-convert", "Converter");
			Common.HeroInfo hero = Give(12003);
			lock (host.Accounts.Lock)
			{
				user.DefenseStone = 20;
				// 40 stones in all: 20 defense, 10 attack and 10 support.
				user.AttackStone = user.SupportStone = 10;
				user.Gold = 20000;
			}
			OpenCharacterWindow("token-convert");

			ClickHero(hero.uid);
			Assert.True(GamePlayer.Click(Card + "ButtonGroup/Btn_Convert"));
			// The panel shows 10,000 gold as the cost and an icon on BG_2 whose sprite name is
			// icon_1203.
			Assert.Equal("10,000", Label(Window + "Menu/OnCharacterConvert/BG_NeedGold/value"));
			Assert.Equal("icon_1203", GamePlayer.Find(Window + "Menu/OnCharacterConvert/BG_2").GetComponentsInChildren<UISprite>().Single(sprite => sprite.name == "Icon").spriteName);
			// Convert needs no confirmation from LobbyPopupBox; the result gacha popup appears
			// directly.
			Assert.True(GamePlayer.Click(Window + "Menu/OnCharacterConvert/Btn_Convert"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("Window(PopupGacha)(Clone)") != null, 10));
			Common.HeroInfo made;
			string name;
			lock (host.Accounts.Lock)
			{
				Assert.Null(user.Hero(hero.uid));
				made = user.Heroes.Last();
				// Reads the made hero's row from the host's table. The row's value must be 3, and
				// its groupIndex must differ from 32.
				System.Text.Json.JsonElement row = host.Game.Tables.Row("CharDataDic", made.hero_index).Value;
				name = row.GetProperty("name").GetString();
				Assert.Equal(3, row.GetProperty("value").GetInt32());
				Assert.NotEqual(32, row.GetProperty("groupIndex").GetInt32());
				Assert.Equal(made.hero_index, Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(made.uid).tableIndex);
				Assert.Equal(10000UL, user.Gold);
				// 20,000 − 10,000 = 10,000 gold and 20 − 10 = 10 defense stones. The panel's
				// defense stone count shows the same 10.
				Assert.Equal(10, user.DefenseStone);
			}
			Assert.Equal("10", Label(Window + "Menu/OnCharacterConvert/BG_StoneInven/Stone_Defence/value"));

			// the result popup closes, then the convert: the card shows the new hero, which converts again
			Assert.True(GamePlayer.Click("Menu/Back"));
			// The second Back closes the convert panel and returns to the card.
			Assert.True(GamePlayer.Click("Menu/Back"));
			// The card's name label must show the new hero's localized name, taken from its table
			// row.
			Assert.True(GamePlayer.WaitUntil(() => Label(Card + "name") == LanguageManager.GetText(name), 10));
			ClickHero(made.uid);
			Assert.True(GamePlayer.Click(Card + "ButtonGroup/Btn_Convert"));
			Assert.True(GamePlayer.Click(Window + "Menu/OnCharacterConvert/Btn_Convert"));
			// The lambda takes the lock itself because WaitUntil calls it repeatedly while the
			// server works.
			Assert.True(GamePlayer.WaitUntil(() => { lock (host.Accounts.Lock) return user.Hero(made.uid) == null; }, 10));
			lock (host.Accounts.Lock)
			{
				Assert.Equal(0UL, user.Gold);
				// The second convert spends the remaining 10,000 gold and ten stones of some type,
				// so 30 − 10 = 20 stones remain in all, whatever type was taken.
				Assert.Equal(20, user.AttackStone + user.DefenseStone + user.SupportStone);
			}
		}

		[Fact]
		public void DecompositionBreaksHeroesIntoGoldAndSoulFragments()
		{
			user = host.Accounts.Add("token-decompose", "Breaker");
			Common.HeroInfo first = Give(12003), second = Give(12004);
			OpenCharacterWindow("token-decompose");
			const string Sell = Window + "Menu/OnSell/";

			// The sell button opens decomposition with no hero chosen, so both clicked heroes
			// become entries to break.
			Assert.True(GamePlayer.Click(Card + "ButtonGroup/SellButton"));
			ClickHero(first.uid);
			ClickHero(second.uid);
			// The count shows 2 of a 30-hero limit. The two heroes together yield 7,000 gold and
			// 70 soul fragments.
			Assert.Equal("2/30", Label(Sell + "Count/LabelValue"));
			Assert.Equal("7,000", Label(Sell + "Gold/LabelValue"));
			Assert.Equal("70", Label(Sell + "SoulFragment/LabelValue"));
			Assert.True(GamePlayer.Click(Sell + "Button_Sell"));
			Assert.True(GamePlayer.Click("LobbyPopupBox/BG_Round_100/Btn_Right"));
			// 10,000 + 7,000 = 17,000 on the top bar. The client's own SoulFragment currency
			// reaches 70.
			Assert.True(GamePlayer.WaitUntil(() => Label("UI Root/Camera/TopArea/TOP_Goods/Text") == "17,000", 10));
			Assert.Equal(70UL, Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.SoulFragment));
			Assert.Null(Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(first.uid));
			lock (host.Accounts.Lock)
			{
				Assert.Null(user.Hero(first.uid));
				Assert.Null(user.Hero(second.uid));
				Assert.Equal(17000UL, user.Gold);
				Assert.Equal(70, user.SoulFragment);
			}
		}

		// a transcend step takes a hero of the group and grade; past the fifth step the limit transcend takes gold and soul fragments instead
		[Fact]
		public void TranscendTakesAHeroOfTheGroupAndTheLimitTakesSoulFragments()
		{
			user = host.Accounts.Add("token-transcend", "Transcender");
			// hero and material share table index 11006. limit is set up at trans_lv 5, the step
			// where the limit transcend applies.
			Common.HeroInfo hero = Give(11006, 50, 5), material = Give(11006), limit = Give(11006, 60, 5);
			lock (host.Accounts.Lock)
			{
				limit.trans_lv = 5;
				user.Gold = 2000000;
				user.SoulFragment = 300;
			}
			OpenCharacterWindow("token-transcend");
			const string Panel = Window + "Menu/OnCharacterTranscend/";

			ClickHero(hero.uid);
			Assert.True(GamePlayer.Click(Card + "ButtonGroup/Btn_Function_2"));
			ClickHero(material.uid);
			// The first step costs 120,000 gold, leaving 2,000,000 − 120,000 = 1,880,000.
			Assert.Equal("120,000", Label(Panel + "BG_NeedGold/value"));
			Assert.True(GamePlayer.Click(Panel + "Button_Transcend"));
			Assert.True(GamePlayer.Click("LobbyPopupBox/BG_Round_100/Btn_Right"));
			Assert.True(GamePlayer.WaitUntil(() => Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(hero.uid).transLv == 1, 10));
			lock (host.Accounts.Lock)
			{
				Assert.Equal(1, hero.trans_lv);
				Assert.Null(user.Hero(material.uid));
				Assert.Equal(1880000UL, user.Gold);
			}

			// Waits until the result popup is up and the confirmation box is gone, so the next
			// Back closes the popup and not the box.
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("Window(PopupGacha)(Clone)") != null && GamePlayer.Find("LobbyPopupBox") == null, 10));
			Assert.True(GamePlayer.Click("Menu/Back"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find(Card + "ButtonGroup/Btn_Function_1") != null, 10));
			ClickHero(limit.uid);
			Assert.True(GamePlayer.Click(Card + "ButtonGroup/Btn_Function_2"));
			// The limit step costs 1,000,000 gold and 200 soul fragments: 1,880,000 − 1,000,000 =
			// 880,000 gold and 300 − 200 = 100 fragments.
			Assert.Equal("1,000,000", Label(Panel + "BG_NeedGold/value"));
			Assert.Equal("200", Label(Panel + "BG_NeedSoulStone/value"));
			Assert.True(GamePlayer.Click(Panel + "Button_Transcend"));
			Assert.True(GamePlayer.Click("LobbyPopupBox/BG_Round_100/Btn_Right"));
			// The client's copy must reach transLv 6, one above the seeded 5.
			Assert.True(GamePlayer.WaitUntil(() => Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(limit.uid).transLv == 6, 10));
			Assert.Equal(100UL, Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.SoulFragment));
			lock (host.Accounts.Lock)
			{
				Assert.Equal(6, limit.trans_lv);
				Assert.Equal(880000UL, user.Gold);
				Assert.Equal(100, user.SoulFragment);
			}
		}

		// awakening picks one of the two forms the hero's row names; the awakened hero then changes to the other form
		[Fact]
		public void AwakenTakesAFullySkilledHeroToAFormThatCanChangeToTheOther()
		{
			user = host.Accounts.Add("token-awaken", "Awakener");
			Common.HeroInfo hero = Give(11006, 50, 5);
			lock (host.Accounts.Lock)
			{
				// Gives the hero four skills at level 5 so that the skill requirement for
				// awakening is met.
				foreach (int skill in new[] { 1102, 1103, 1104, 1105 })
					hero.skill_list.Add(new Common.HeroSkill { skill_id = skill, skill_lv = 5 });
				user.Gold = 200000;
				user.WakeStone = 60;
			}
			OpenCharacterWindow("token-awaken");

			ClickHero(hero.uid);
			Assert.True(GamePlayer.Click(Card + "ButtonGroup/Btn_Function_3"));
			// SelectAwakenCharacter holds one slot per form the hero can awaken into. The slot
			// whose table index is 11007 is chosen by its char data, since the slots share names.
			Transform forms = GamePlayer.Find(Window + "Menu/OnCharacterAwaken/SelectAwakenCharacter").transform;
			Assert.True(Command("click " + GamePlayer.CommandPath(Enumerable.Range(0, forms.childCount).Select(i => forms.GetChild(i).gameObject)
				.First(go => go.GetComponent<SlotData>() != null && go.GetComponent<SlotData>().GetCharData() != null && go.GetComponent<SlotData>().GetCharData().tableIndex == 11007))));
			Assert.True(GamePlayer.Click(Window + "Menu/OnCharacterAwaken/Button_Awaken"));
			Assert.True(GamePlayer.Click("LobbyPopupBox/BG_Round_100/Btn_Right"));
			Assert.True(GamePlayer.WaitUntil(() => Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(hero.uid).tableIndex == 11007, 10));
			lock (host.Accounts.Lock)
			{
				Assert.Equal(11007, hero.hero_index);
				Assert.Empty(hero.skill_list);
				// Awakening clears the skill list and costs 100,000 gold and 50 wake stones:
				// 200,000 → 100,000 and 60 → 10.
				Assert.Equal(100000UL, user.Gold);
				Assert.Equal(10, user.WakeStone);
			}

			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("Window(PopupGacha)(Clone)") != null && GamePlayer.Find("LobbyPopupBox") == null, 10));
			Assert.True(GamePlayer.Click("Menu/Back"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find(Card + "ButtonGroup/Btn_Function_1") != null, 10));
			ClickHero(hero.uid);
			// On the awakened hero the third function button opens the awaken change panel
			// instead. That panel names the other form, 11008.
			Assert.True(GamePlayer.Click(Card + "ButtonGroup/Btn_Function_3"));
			Assert.Equal(LanguageManager.GetText("CharName.11008"), Label(Window + "Menu/OnCharacterAwakenChange/SelectAwakenCharacter/Post/Name"));
			Assert.True(GamePlayer.Click(Window + "Menu/OnCharacterAwakenChange/Button_AwakenChange"));
			Assert.True(GamePlayer.Click("LobbyPopupBox/BG_Round_100/Btn_Right"));
			Assert.True(GamePlayer.WaitUntil(() => Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(hero.uid).tableIndex == 11008, 10));
			lock (host.Accounts.Lock)
			{
				Assert.Equal(11008, hero.hero_index);
				// The change costs the remaining 10 wake stones.
				Assert.Equal(0, user.WakeStone);
			}
		}

		/// <summary>
		/// Scene prefix for the improve window.
		/// </summary>
		const string Improve = "window(improve)(Clone)/";

		/// <summary>
		/// Clicks the improve slot at a zero-based index. The command path's # suffix counts from
		/// one, so index 2 becomes "#3".
		/// </summary>
		static void ClickImproveSlot(int index)
		{
			Assert.True(Command("click " + Improve + "BG_Left/ScrollView/grid/ImproveSlot(Clone)#" + (index + 1)));
		}

		// the improve window from the hero card: a hero of the group teaches the first level of an improve, which then changes to another group's
		[Fact]
		public void ImproveLearnsWithAHeroOfTheGroupAndChangesToAnotherGroup()
		{
			user = host.Accounts.Add("token-improve", "Improver");
			Common.HeroInfo hero = Give(11006, 50, 5), material = Give(11006);
			lock (host.Accounts.Lock)
			{
				user.Gold = 100000;
				user.SkillScrolls = 10;
			}
			OpenCharacterWindow("token-improve");

			ClickHero(hero.uid);
			Assert.True(GamePlayer.Click(Card + "ButtonGroup/Btn_IMPROVE"));
			// The improve window opens separately from the character window, so the test waits for
			// its button.
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find(Improve + "Btn_Improve") != null, 10));
			ClickImproveSlot(0);
			// The right grid lists heroes that can serve as material. Clicking its slot picks the
			// one material hero.
			Assert.True(GamePlayer.Click(Improve + "BG_Right/ScrollView/grid/Slot(Clone)"));
			Assert.True(GamePlayer.Click(Improve + "Btn_Improve"));
			Assert.True(GamePlayer.Click("LobbyPopupBox/BG_Round_100/Btn_Right"));
			// Learning costs 10,000 gold and one scroll: 100,000 → 90,000 and 10 → 9.
			Assert.True(GamePlayer.WaitUntil(() => Label("UI Root/Camera/TopArea/TOP_Goods/Text") == "90,000", 10));
			Assert.Equal("Lv.1", Label(Improve + "BG_Left/ScrollView/grid/ImproveSlot(Clone)/lb_improveLevel"));
			lock (host.Accounts.Lock)
			{
				// The learned improve is stored in remodeling_list as 101, and the material hero
				// is consumed.
				Assert.Equal(new[] { 101 }, hero.remodeling_list);
				Assert.Null(user.Hero(material.uid));
				Assert.Equal(9, user.SkillScrolls);
			}

			ClickImproveSlot(0);
			// Change asks for confirmation through the CommonBox's OK button. The improve at slot
			// 1 is then learned in place of the first.
			Assert.True(GamePlayer.Click(Improve + "Btn_ImproveChange"));
			Assert.True(GamePlayer.Click("window(CommonBox)/MessagingPanel/BtnMessagingOk"));
			ClickImproveSlot(1);
			Assert.True(GamePlayer.Click(Improve + "Btn_Improve"));
			Assert.True(GamePlayer.Click("LobbyPopupBox/BG_Round_100/Btn_Right"));
			// The change costs 5,000 gold and one scroll: 90,000 → 85,000 and 9 → 8.
			Assert.True(GamePlayer.WaitUntil(() => Label("UI Root/Camera/TopArea/TOP_Goods/Text") == "85,000", 10));
			Assert.Equal(201, EventLobbyCharacter.Instance.CharacterData.improveList.Single().tableIndex);
			lock (host.Accounts.Lock)
			{
				// Only 201 is left in the list; the earlier 101 is gone.
				Assert.Equal(new[] { 201 }, hero.remodeling_list);
				Assert.Equal(8, user.SkillScrolls);
			}
		}

		// an improve item taken from the mailbox opens the improve window on the heroes it fits and teaches the chosen improve
		[Fact]
		public void AnImproveItemFromTheMailboxTeachesAnImprove()
		{
			user = host.Accounts.Add("token-improve-mail", "Reader");
			Common.HeroInfo hero = Give(11006, 50, 5);
			// Places one improve item in the mailbox and sets its category so the client treats it
			// as an improve item when it is received.
			host.Game.PlacePost(user, GameServer.NormalImproveItem, 1, "GM", "improve", 3600).category = (int)NobDefine.ITEM_CATEGORY.ImproveItem;
			ReachTheLobby("token-improve-mail", null);
			const string Present = "window(present)(Clone)/";

			Assert.True(GamePlayer.Click("Menu/Back"));
			Assert.True(GamePlayer.Click("Menu/Present"));
			Assert.True(GamePlayer.WaitUntil(() => Label(Present + "BG_Count/PresentCount") != null, 10));
			// The item lies on the items tab, so the tab is switched before the receive button is
			// looked for.
			Assert.True(GamePlayer.Click(Present + "Menu/Toggle_Items"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find(Present + "ScrollView/Grid/PresentChild(Clone)/ButtonReceive") != null, 10));
			Assert.True(GamePlayer.Click(Present + "ScrollView/Grid/PresentChild(Clone)/ButtonReceive"));
			// Receiving the item opens the improve window directly. Its right grid lists the
			// account's one hero.
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find(Improve + "Btn_Improve") != null, 10));
			Assert.Equal(hero.uid, GamePlayer.Find(Improve + "BG_Right/ScrollView/grid/Slot(Clone)").GetComponent<SlotData>().GetCharData().dbIndex);
			ClickImproveSlot(2);
			Assert.True(GamePlayer.Click(Improve + "Btn_Improve"));
			Assert.True(GamePlayer.Click("LobbyPopupBox/BG_Round_100/Btn_Right"));
			// Once the item is used, the mailbox count drops to 0 of its maximum, and the account
			// holds no posts.
			Assert.True(GamePlayer.WaitUntil(() => Label(Present + "BG_Count/PresentCount") == "0/" + NobDefine.Constant.MAX_PRESENT_SHOW_COUNT, 10));
			// Slot 2 teaches improve 301, seen on both the client and the server.
			Assert.Equal(301, Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(hero.uid).improveList.Single().tableIndex);
			lock (host.Accounts.Lock)
			{
				Assert.Equal(new[] { 301 }, hero.remodeling_list);
				Assert.Empty(user.Posts);
			}
		}

		// the combination window (the character window's button, shown once the game's content switch is on) lists the table's combinations; one picks the account's heroes for its ingredients in the character window, the hero made goes to the mailbox and the combination cools down
		[Fact]
		public void CombinationSpendsIngredientHeroesAndGoodsAndMailsTheHero()
		{
			user = host.Accounts.Add("token-combination", "Combiner");
			Common.HeroInfo fixedHero = Give(11003), anyHero = Give(12003);
			lock (host.Accounts.Lock)
				user.SoulFragment = 10;
			// The combination button shows only with the content switch on, so it is set before
			// the window opens.
			GamePlayer.ContentOpen = true;
			OpenCharacterWindow("token-combination");
			const string Slot = "window(combination)(Clone)/ScrollView/Grid/CombinationSlot(Clone)/";

			Assert.True(GamePlayer.Click(Card + "ButtonGroup/Btn_Combination"));
			Assert.True(GamePlayer.WaitUntil(() => Label(Slot + "Reward/Name") == LanguageManager.GetText("CharName.12006"), 10));
			// The slot's cool time label is read before combining, so that its change afterwards
			// can be detected.
			string coolTime = Label(Slot + "CoolTime");
			Assert.True(GamePlayer.Click(Slot + "ButtonCombination"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find(Window + "Menu/OnCharacterCombination/Btn_Select") != null, 10));
			// The two ingredient heroes are chosen in the character window; one has a fixed index
			// and one is any hero.
			ClickHero(fixedHero.uid);
			ClickHero(anyHero.uid);
			Assert.True(GamePlayer.Click(Window + "Menu/OnCharacterCombination/Btn_Select"));
			Assert.True(GamePlayer.Click("window(CommonBox)/MessagingPanel/BtnMessagingOk"));
			// The UiText_282 message confirms the combination. This wait allows 15 seconds.
			Assert.True(GamePlayer.WaitUntil(() => Label("window(CommonBox)/MessagingPanel/MessagingArea/Text") == LanguageManager.GetText("UiText_282"), 15));
			Assert.True(GamePlayer.WaitUntil(() => Label(Slot + "CoolTime") != null && Label(Slot + "CoolTime") != coolTime, 10));
			// Combining costs 5,000 of the 10,000 gold and all 10 soul fragments. The made hero
			// 12006 arrives as the account's only post, not in its hero list.
			Assert.Equal("5,000", Label("UI Root/Camera/TopArea/TOP_Goods/Text"));
			lock (host.Accounts.Lock)
			{
				Assert.Null(user.Hero(fixedHero.uid));
				Assert.Null(user.Hero(anyHero.uid));
				Assert.Equal(12006, user.Posts.Single().item_id);
				Assert.Equal(5000UL, user.Gold);
				Assert.Equal(0, user.SoulFragment);
			}
		}

		// the codex lists the character table's hero groups of a season; picking one shows its first form
		[Fact]
		public void CodexListsTheSeasonsHeroGroups()
		{
			user = host.Accounts.Add("token-codex", "Reader");
			ReachTheLobby("token-codex", null);
			const string Codex = "Panel(CharCodex)(Clone)/highui/";

			Assert.True(GamePlayer.Click("Menu/Back"));
			Assert.True(GamePlayer.Click("Menu/Codex"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find(Codex + "Grid/season") != null, 10));
			Assert.True(GamePlayer.Click(Codex + "Grid/season"));
			Assert.True(GamePlayer.WaitUntil(() => Label(Codex + "CharDesc/LabelDesc") != null, 10));
			// Builds the expected groups from the client's own table: season 1 rows with
			// groupIndex below 99999, each group counted once.
			int[] groups = Singleton<WorldData>.Instance.m_tableLoader.CharDataDic.Values.Where(row => row.season == 1 && row.groupIndex < 99999).Select(row => row.groupIndex).Distinct().ToArray();
			CodexItemRenderer[] items = GamePlayer.Find(Codex + "Scroll View/Grid").GetComponentsInChildren<CodexItemRenderer>();
			// Both sides are sorted, so the order in which the codex renders its items does not
			// matter.
			Assert.Equal(groups.OrderBy(group => group), items.Select(item => item.m_TreeData.data.groupIndex).OrderBy(group => group));
			// Before any pick, the dropdown shows the 10001 hero's name.
			Assert.Equal(LanguageManager.GetText("CharName.10001"), Label(Codex + "BetterDropDownMenu/Label"));

			// Picking the group 31 item changes the dropdown to the 11003 hero's name.
			Assert.True(Command("click " + GamePlayer.CommandPath(items.Single(item => item.m_TreeData.data.groupIndex == 31).gameObject)));
			Assert.True(GamePlayer.WaitUntil(() => Label(Codex + "BetterDropDownMenu/Label") == LanguageManager.GetText("CharName.11003"), 10));
		}

		// the blason button shows only once the game's content switch (WorldData.IsContentOpen, off in this build) is on: the test turns it on as such a build would
		[Fact]
		public void BlasonEnchantSpendsTheNextStepsMaterialsForTheStep()
		{
			user = host.Accounts.Add("token-blason", "Herald");
			Common.HeroInfo hero = Give(11006, 50, 5);
			lock (host.Accounts.Lock)
			{
				user.SkillScrolls = 5;
				user.SoulFragment = 20;
			}
			OpenCharacterWindow("token-blason");
			// The switch is set after the window opens but before the hero is clicked and the
			// card's blason button is looked for.
			Singleton<WorldData>.Instance.IsContentOpen = true;
			const string Popup = Window + "Popup_Blason/TweenObj/Grid/";

			ClickHero(hero.uid);
			Assert.True(GamePlayer.Click(Card + "ButtonGroup/Btn_Blason"));
			// The first item shows 1,000 for its first need value, and after the step it shows
			// 2,000.
			Assert.Equal("1,000", Label(Popup + "Item0/FadeObj/Info/lb_Need_value_1"));
			Assert.True(GamePlayer.Click(Popup + "Item0/FadeObj/Btn_Strengthen/btn_Strengthen"));
			// A successful step is confirmed by the Blason_9 toast and moves the client's blason
			// step to 1.
			Assert.True(GamePlayer.WaitUntil(() => Label(Toast) == LanguageManager.GetText("Blason_9"), 10));
			Assert.Equal(1, Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(hero.uid).curBlasonData.Blason_Step);
			Assert.True(GamePlayer.WaitUntil(() => Label(Popup + "Item0/FadeObj/Info/lb_Need_value_1") == "2,000", 10));
			lock (host.Accounts.Lock)
			{
				Assert.Equal(1, hero.blason_index);
				// The step costs 1,000 gold, one scroll and 5 soul fragments: 10,000 → 9,000, 5 →
				// 4 and 20 → 15.
				Assert.Equal(9000UL, user.Gold);
				Assert.Equal(4, user.SkillScrolls);
				Assert.Equal(15, user.SoulFragment);
			}
		}
	}
}
