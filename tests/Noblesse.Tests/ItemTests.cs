/*
 * Drives the client through the character and soul weapon windows against the host and checks each
 * action in two places: on the server's account and in the client's WorldData. Smith builds the
 * account and adds its items in argument order, and the tests rely on user.Items[n] being the nth
 * argument. The Open helpers log in and bring up a window, then Click and SlotOf turn an account
 * item into a clicked inventory slot. The test changes the account only under host.Accounts.Lock,
 * because the client may be talking to the host at the same time.
 */
using System.Linq;
using noblesse;
using Noblesse.Servers;
using NoblessePlayer;
using Xunit;

namespace Noblesse.Tests
{
	// The character window's item side as the Player drives it: the account's blood stones and soul weapons come from DATA_BLOODSTONE and DATA_SOULWEAPON; locking, wearing and taking off, enchanting (refused once for too little honor), evolving and re-optioning, upgrading, selling and extending the inventory are answered by the server from the account's items, currencies and the item tables, and the windows show the answers.
	public class ItemTests : ClientTest
	{
		/// <summary>
		/// GameObject paths for the client's Find and click commands; the later constants are built
		/// on Window and Sub.
		/// </summary>
		const string Window = "window(character)(Clone)/";
		const string Info = Window + "Menu/OnCharacterInfo/HighUI/";
		/// <summary>
		/// The hero's first blood stone slot; clicking it opens the blood stone inventory, as
		/// OpenBloodStones does.
		/// </summary>
		const string WornStone = Info + "BloodStoneBox/StoneObject/Slot(Clone)(Clone)";
		const string Stones = Window + "Background_StoneScroll/ScrollView/Grid";
		const string Sub = "window(SubWeaponEquip)(Clone)/";
		const string Weapons = Sub + "Background_StoneScroll/ScrollView/Grid";
		const string PopupOk = "LobbyPopupBox/BG_Round_100/Btn_Right";
		const string MessageOk = "window(CommonBox)/MessagingPanel/BtnMessagingOk";
		const string Toast = "window(CommonBox)/ToastMessagePanel/Message";
		/// <summary>
		/// The top bar's goods label shows whichever currency the open panel spends: honor in the
		/// enchant test, gold in the re-option and sell tests.
		/// </summary>
		const string Goods = "UI Root/Camera/TopArea/TOP_Goods/Text";
		/// <summary>
		/// The top bar's cash label, which the extend test compares with the account's Ruby.
		/// </summary>
		const string Cash = "UI Root/Camera/TopArea/TOP_Cash/Text";

		// an account whose hero may wear a soul weapon (6 stars, +5, level 40), holding the given items
		UserAccount Smith(string token, params int[] items)
		{
			UserAccount user = host.Accounts.Add(token, "Smith");
			// The hero is changed under the accounts lock, as is every other account change the
			// tests make while the host may be serving the client.
			lock (host.Accounts.Lock)
			{
				user.Heroes[0].hero_index = 16001;
				user.Heroes[0].level = 40;
				user.Heroes[0].enchant_lv = 5;
				foreach (int item in items)
					user.AddItem(item);
			}
			return user;
		}

		void OpenCharacterWindow(string token)
		{
			ReachTheLobby(token, null);
			Assert.True(GamePlayer.Click("Menu/Character"));
			// The lock button appearing is taken as the sign that the character info panel has
			// loaded.
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find(Info + "ButtonGroup/LockButton") != null, 10));
		}

		// a slot of the hero's blood stone box opens the blood stone inventory
		void OpenBloodStones(string token)
		{
			OpenCharacterWindow(token);
			Click(WornStone);
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find(Stones) != null, 10));
		}

		void OpenSoulWeaponWindow(string token)
		{
			OpenCharacterWindow(token);
			// This click goes through Command without the Click helper's wait; the sub window
			// counts as open once its first tab exists.
			Assert.True(Command("click " + Info + "SoulWeapon/t (1)/Slot(Clone)(Clone)"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find(Sub + "Tab/Btn (1)") != null, 10));
		}

		static void Click(string path)
		{
			// Waits for the object before sending the click and passes the path as the assertion
			// message, so a failing step names the object it could not reach.
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find(path) != null, 10), path);
			Assert.True(Command("click " + path), path);
		}

		// the path of the inventory slot that shows the item
		static string SlotOf(string grid, Common.ItemInfo item)
		{
			// Matches slots by unique id (dataIndex against item_uid) and includes inactive ones,
			// so two items with the same table id, as in the enchant and upgrade tests, are told
			// apart.
			SlotData slot = GamePlayer.Find(grid).GetComponentsInChildren<SlotData>(true).FirstOrDefault(s => s.GetItemData() != null && s.GetItemData().dataIndex == item.item_uid);
			// An item with no slot gives a path ending in "none", so the following Click fails on
			// that path.
			return grid + "/" + (slot == null ? "none" : slot.name);
		}

		[Fact]
		public void LockingAHeroIsKeptByTheServer()
		{
			UserAccount user = Smith("token-lock");
			OpenCharacterWindow("token-lock");
			// The label reads UiText_823 before the click; after the lock it must read UiText_822.
			Assert.Equal(LanguageManager.GetText("UiText_823"), Label(Info + "ButtonGroup/LockButton/Label"));

			Click(Info + "ButtonGroup/LockButton");
			Assert.True(GamePlayer.WaitUntil(() => Label(Info + "ButtonGroup/LockButton/Label") == LanguageManager.GetText("UiText_822"), 10));
			// The lock is checked on the server's hero and on the client's copy.
			Assert.True(user.Heroes[0].is_lock);
			Assert.True(Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(user.Heroes[0].uid).isLock);
			Assert.Null(GamePlayer.Find(Info + "ButtonGroup/LockButton/Lock"));
		}

		[Fact]
		public void ASoulWeaponIsWornAndBloodStonesAreAllTakenOff()
		{
			UserAccount user = Smith("token-equip", 311001, 211001, 211002);
			Common.ItemInfo weapon = user.Items[0];
			lock (host.Accounts.Lock)
				user.Heroes[0].slot_list.AddRange(new[] { user.Items[1].item_uid, user.Items[2].item_uid, 0, 0, 0, 0, 0 });
			OpenSoulWeaponWindow("token-equip");
			// 1/50: the unworn weapon is the only entry in a 50-place inventory; the worn stones
			// are not counted here.
			Assert.Equal("1/50", Label(Sub + "Background_StoneScroll/Panel/underButton/value"));

			Click(SlotOf(Weapons, weapon));
			Click(Sub + "Tab/Btn (1)");
			Click(MessageOk);
			// The count drops to 0/50 once the weapon is worn and leaves the inventory.
			Assert.True(GamePlayer.WaitUntil(() => Label(Sub + "Background_StoneScroll/Panel/underButton/value") == "0/50", 10));
			Assert.Equal(weapon.item_uid, user.Heroes[0].slot_list[GameServer.SoulWeaponSlot - 1]);
			Assert.Equal(weapon.item_uid, Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(user.Heroes[0].uid).SubitemDataList[0].dataIndex);
			Assert.NotNull(GamePlayer.Find(Sub + "PanelSlots/slotPos (1)/Slot(Clone)/Slot_Item"));

			Assert.True(GamePlayer.Click("Menu/Back"));
			Click(WornStone);
			Click(Info + "BloodStoneBox/Btn_AllRemove");
			Click(PopupOk);
			// 2/100: both stones are back in a stone inventory of 100 places.
			Assert.True(GamePlayer.WaitUntil(() => Label(Window + "Background_StoneScroll/Panel/underButton/value") == "2/100", 10));
			// Taking all stones off clears their six entries and leaves the soul weapon in the
			// seventh.
			Assert.Equal(new[] { 0, 0, 0, 0, 0, 0, weapon.item_uid }, user.Heroes[0].slot_list);
			Assert.Empty(Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(user.Heroes[0].uid).itemDataList);
		}

		[Fact]
		public void AWornBloodStoneIsEnchantedWithMaterialsForHonor()
		{
			UserAccount user = Smith("token-stone-enchant", 211001, 211001);
			Common.ItemInfo stone = user.Items[0], material = user.Items[1];
			lock (host.Accounts.Lock)
			{
				user.HonorPoint = 1000;
				// The stone is worn in the first slot, and the second copy is kept as material.
				user.Heroes[0].slot_list.AddRange(new[] { stone.item_uid, 0, 0, 0, 0, 0, 0 });
			}
			OpenCharacterWindow("token-stone-enchant");

			Click(WornStone);
			Click(Info + "EquipStoneBox/Button (1)");
			Assert.True(GamePlayer.WaitUntil(() => Label(Goods) == "1,000", 10));
			Click(SlotOf(Stones, material));
			// One material raises the preview from +0 to +1.
			Assert.Equal("+1", Label(Window + "Menu/BloodStoneEnchant/DefaultWidget/BG_Slider/afterValue"));
			Click(Window + "Menu/BloodStoneEnchant/Button_Strengthen");
			Click(PopupOk);
			Assert.True(GamePlayer.WaitUntil(() => Label(Window + "Menu/BloodStoneEnchant/DefaultWidget/BG_Slider/beforeValue") == "+1", 20));
			Assert.Equal(1, stone.enchant_lv);
			// The enchant cost 100 honor: 1000 - 100 = 900.
			Assert.Equal(900, user.HonorPoint);
			Assert.Equal("900", Label(Goods));
			Assert.DoesNotContain(material, user.Items);
			// The material is gone from the server's account and from the client's item inventory.
			Assert.Null(Singleton<WorldData>.Instance.m_playerData.GetItemByDataIndex(NobDefine.INVENTORY_TYPE.Item, material.item_uid));
		}

		[Fact]
		public void SoulWeaponEnchantIsRefusedForTooLittleHonorThenPaid()
		{
			UserAccount user = Smith("token-weapon-enchant", 311001, 311001);
			Common.ItemInfo weapon = user.Items[0], material = user.Items[1];
			lock (host.Accounts.Lock)
				user.HonorPoint = 99;
			OpenSoulWeaponWindow("token-weapon-enchant");

			Click(SlotOf(Weapons, weapon));
			Click(Sub + "Tab/Btn (2)");
			Click(SlotOf(Weapons, material));
			Assert.Equal("100", Label(Sub + "TabPanel/Strengthen/LabelMoney"));
			Click(Sub + "TabPanel/Strengthen/Btn");
			// The refusal shows as a toast and changes nothing: enchant level, material and honor
			// stay as they were.
			Assert.True(GamePlayer.WaitUntil(() => Label(Toast) == LanguageManager.GetText("UiText_267"), 10));
			Assert.Equal(0, weapon.enchant_lv);
			Assert.Contains(material, user.Items);
			Assert.Equal(99, user.HonorPoint);

			lock (host.Accounts.Lock)
				user.HonorPoint = 100;
			Click(Sub + "TabPanel/Strengthen/Btn");
			Assert.True(GamePlayer.WaitUntil(() => Label(Sub + "TabPanel/Strengthen/beforeValue") == "+1", 20));
			Assert.Equal(1, weapon.enchant_lv);
			Assert.Equal(0, user.HonorPoint);
			Assert.Equal(new[] { weapon }, user.Items);
		}

		[Fact]
		public void BloodStonesEvolveAndTheirOptionsAreDrawnAgain()
		{
			UserAccount user = Smith("token-evolve", 211001, 215002);
			Common.ItemInfo stone = user.Items[0], crafted = user.Items[1];
			lock (host.Accounts.Lock)
			{
				user.HonorPoint = 1000;
				// Evolution is tried on a stone at GameServer.MaxItemEnchant, holding 1000 honor,
				// which is exactly the evolution cost shown below.
				stone.enchant_lv = GameServer.MaxItemEnchant;
				// Known options 101 and 103, so the re-draw can be seen to replace both.
				crafted.option_list.AddRange(new[] { 101, 103 });
			}
			OpenBloodStones("token-evolve");

			Click(SlotOf(Stones, stone));
			Click(Info + "SelectStoneBox/Button (1)");
			Assert.Equal("1,000", Label(Window + "Menu/BloodStone_Evolution/Background_EvolutionGold/LabelValue (1)"));
			Click(Window + "Menu/BloodStone_Evolution/Button_Evolution");
			Click(PopupOk);
			Click("Window(PopupGacha)(Clone)/List/itemGet(Clone)/Result/highUI/BtnOk");
			// The name label wraps the table name of item 212001 in a colour tag.
			string evolvedName = "[E6DFB9]" + Singleton<WorldData>.Instance.m_tableLoader.GetItemData(212001).name + "[-]";
			Assert.True(GamePlayer.WaitUntil(() => Label(Info + "SelectStoneBox/name") == evolvedName, 10));
			Assert.NotNull(Label(Info + "SelectStoneBox/option_1"));
			// The client's Point_PVP balance also reads 0 after evolving.
			Assert.Equal(0UL, Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.Point_PVP));
			Assert.Equal(212001, stone.item_id);
			Assert.Equal(0, stone.enchant_lv);
			Assert.Equal(0, user.HonorPoint);
			// Evolving resets the enchant level to 0 and leaves a single option.
			Assert.Single(stone.option_list);
			ItemData evolved = Singleton<WorldData>.Instance.m_playerData.GetItemByDataIndex(NobDefine.INVENTORY_TYPE.Item, stone.item_uid);
			Assert.Equal(212001, evolved.tableIndex);
			// The client's optionList holds the account's options from its second entry on, as in
			// the Skip(1) check below.
			Assert.Equal(stone.option_list[0], evolved.optionList[1].tableIndex);

			Click(SlotOf(Stones, crafted));
			Click(Info + "SelectStoneBox/Button (2)");
			Click(Window + "Menu/Craft/sp_stoneInfo/btn_ChangeBasicKind");
			// Re-drawing the options costs 50 gold.
			Assert.Equal("50", Label(Window + "Menu/Craft/tr_needGold/lb_gold"));
			Click(Window + "Menu/Craft/btn_craft");
			Click(MessageOk);
			// 10,000 gold at the start, less 50.
			Assert.True(GamePlayer.WaitUntil(() => Label(Goods) == "9,950", 10));
			Assert.Equal(9950UL, user.Gold);
			Assert.Equal(2, crafted.option_list.Count);
			Assert.DoesNotContain(101, crafted.option_list);
			Assert.DoesNotContain(103, crafted.option_list);
			ItemData shown = Singleton<WorldData>.Instance.m_playerData.GetItemByDataIndex(NobDefine.INVENTORY_TYPE.Item, crafted.item_uid);
			Assert.Equal(crafted.option_list, shown.optionList.Skip(1).Select(option => option.tableIndex));
		}

		[Fact]
		public void ASoulWeaponIsUpgradedWithTwoOfItsGrade()
		{
			UserAccount user = Smith("token-upgrade", 311001, 311001, 311001);
			Common.ItemInfo weapon = user.Items[0];
			lock (host.Accounts.Lock)
			{
				user.HonorPoint = 600;
				// The upgrade is tried on a weapon at GameServer.MaxSoulWeaponEnchant, with 600
				// honor against a cost of 500.
				weapon.enchant_lv = GameServer.MaxSoulWeaponEnchant;
			}
			OpenSoulWeaponWindow("token-upgrade");

			Click(SlotOf(Weapons, weapon));
			Click(Sub + "Tab/Btn (2)");
			Assert.Equal("500", Label(Sub + "TabPanel/upgrade/LabelMoney"));
			Click(SlotOf(Weapons, user.Items[1]));
			Click(SlotOf(Weapons, user.Items[2]));
			// The two other copies fill the 2 / 2 material count.
			Assert.True(GamePlayer.WaitUntil(() => Label(Sub + "TabPanel/upgrade/Slider/LabelCount") == "2 / 2", 10));
			Click(Sub + "TabPanel/upgrade/Btn");
			Click("Window(PopupGacha)(Clone)/List/itemGet(Clone)/Result/highUI/BtnOk");
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("Window(PopupGacha)(Clone)") == null, 10));
			// 1/50: only the upgraded weapon remains, now item 312001 at +0 with 600 - 500 = 100
			// honor.
			Assert.Equal("1/50", Label(Sub + "Background_StoneScroll/Panel/underButton/value"));
			Assert.Equal(new[] { weapon }, user.Items);
			Assert.Equal(312001, weapon.item_id);
			Assert.Equal(0, weapon.enchant_lv);
			Assert.Equal(100, user.HonorPoint);
			ItemData upgraded = Singleton<WorldData>.Instance.m_playerData.GetItemByDataIndex(NobDefine.INVENTORY_TYPE.SubItem, weapon.item_uid);
			Assert.Equal(312001, upgraded.tableIndex);
			Assert.Single(Singleton<WorldData>.Instance.m_playerData.GetItemList(NobDefine.INVENTORY_TYPE.SubItem));
		}

		[Fact]
		public void ItemsSellForTheirTablePriceButNotLockedOnes()
		{
			UserAccount user = Smith("token-sell", 211002, 211001, 312001);
			Common.ItemInfo stone = user.Items[0], locked = user.Items[1], weapon = user.Items[2];
			lock (host.Accounts.Lock)
				locked.is_lock = true;
			OpenBloodStones("token-sell");

			Click(SlotOf(Stones, stone));
			Click(Info + "SelectStoneBox/Button (3)");
			Assert.True(GamePlayer.WaitUntil(() => Label(Window + "Menu/OnSell/Count/LabelValue") == "0/20", 10));
			// A locked stone cannot be selected for sale, so the click returns false.
			Assert.False(GamePlayer.Click(SlotOf(Stones, locked)));
			Click(SlotOf(Stones, stone));
			Assert.Equal("100", Label(Window + "Menu/OnSell/Gold/LabelValue"));
			Click(Window + "Menu/OnSell/Button_Sell");
			Click(PopupOk);
			// 10,000 gold plus the stone's table price of 100.
			Assert.True(GamePlayer.WaitUntil(() => Label(Goods) == "10,100", 10));
			Assert.Equal(10100UL, user.Gold);
			Assert.Equal(new[] { locked, weapon }, user.Items);

			Assert.True(GamePlayer.Click("Menu/Back"));
			Click(Info + "SoulWeapon/t (1)/Slot(Clone)(Clone)");
			Click(SlotOf(Weapons, weapon));
			Click(Sub + "Tab/Btn (4)");
			Click(SlotOf(Weapons, weapon));
			// The soul weapon's price is 1,000, so gold goes from 10,100 to 11,100.
			Assert.Equal("1,000", Label(Sub + "TabPanel/Sell/LabelMoney"));
			Click(Sub + "TabPanel/Sell/Button_Sell");
			Assert.True(GamePlayer.WaitUntil(() => Label(Goods) == "11,100", 10));
			Assert.Equal(11100UL, user.Gold);
			Assert.Equal(new[] { locked }, user.Items);
			Assert.Empty(Singleton<WorldData>.Instance.m_playerData.GetItemList(NobDefine.INVENTORY_TYPE.SubItem));
		}

		[Fact]
		public void InventoriesGrowForRuby()
		{
			UserAccount user = Smith("token-extend", 211001);
			OpenBloodStones("token-extend");

			Click(Window + "Background_StoneScroll/Panel/underButton/Button_Extend");
			// One extension adds 5 places, 100 to 105.
			Assert.Equal("105", Label("LobbyPopupBox/Widget/Widget_Type10/afterSlot"));
			Click(PopupOk);
			Assert.True(GamePlayer.WaitUntil(() => Label(Window + "Background_StoneScroll/Panel/underButton/value") == "1/105", 10));
			Assert.Equal(105, user.EquipMax);
			// It cost 50 ruby, from a balance of 100.
			Assert.Equal(50, user.Ruby);
			Assert.Equal("50", Label(Cash));

			Assert.True(GamePlayer.Click("Menu/Back"));
			Click(Window + "CharInvenScrollUI(Clone)/UnderPanel/Btn_Extend");
			Click(PopupOk);
			// The hero list grows from 50 to 55 places for the remaining 50 ruby.
			Assert.True(GamePlayer.WaitUntil(() => Label(Window + "CharInvenScrollUI(Clone)/UnderPanel/Btn_Extend/value") == "1/55", 10));
			Assert.Equal(55, user.HeroMax);
			Assert.Equal(0, user.Ruby);
			Assert.Equal("0", Label(Cash));
		}
	}
}
