using Noblesse.Servers;
using NoblessePlayer;
using Xunit;

namespace Noblesse.Tests
{
	// The costume window from the character window's costume button, which the game shows for an awakened hero once its content switch is on: a costume of that hero's group, not yet owned, leads to the shop's costume tab where it is bought (BUY_SHOP, then COSTUME_INFO lists it); back in the costume window it is worn (COSTUME_WEAR); the server keeps what the account owns and which hero wears it.
	public class CostumeTests : ClientTest
	{
		const string Window = "window(costume)(Clone)/";
		const string Costume = Window + "CostumeList/ScrollView/Grid/Child(Clone)";
		const string Hero = Window + "CharInvenScrollUI(Clone)/ScrollView/Grid/Slot(Clone)";

		[Fact]
		public void ACostumeIsBoughtInTheShopAndWorn()
		{
			UserAccount user = host.Accounts.Add("token-costume", "Dresser");
			noblesse.Common.HeroInfo hero;
			lock (host.Accounts.Lock)
				hero = user.AddHero(11001);
			int ruby = user.Ruby;
			// Without the content switch the character window shows no costume button.
			GamePlayer.ContentOpen = true;
			ReachTheLobby("token-costume", null);
			Assert.True(GamePlayer.Click("Menu/Back"));

			Assert.True(GamePlayer.Click("Menu/Character"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("window(character)(Clone)/CharInvenScrollUI(Clone)/ScrollView/Grid/Slot(Clone)") != null, 10));
			Assert.True(GamePlayer.Click("window(character)(Clone)/CharInvenScrollUI(Clone)/ScrollView/Grid/Slot(Clone)"));
			Assert.True(GamePlayer.Click("window(character)(Clone)/Menu/OnCharacterInfo/HighUI/costume"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find(Hero) != null, 10));
			Assert.True(GamePlayer.Click(Hero));
			Assert.True(GamePlayer.WaitUntil(() => Label(Costume + "/Name") == LanguageManager.GetText("CostumeName.1011"), 10));
			Assert.True(GamePlayer.Click(Costume));
			// For a costume not yet owned, the button reads UiText_695 and leads to the shop. For
			// an owned one it reads Costume.02 and wears it.
			Assert.Equal(LanguageManager.GetText("UiText_695"), Label(Window + "CostumeList/Btn_Equip/Label"));
			Assert.True(GamePlayer.Click(Window + "CostumeList/Btn_Equip"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("window(shop)(Clone)/CostumeShop/CostumeInvenScrollUI/ScrollView/Grid/Child_CostumeShop(Clone)") != null, 10));
			Assert.True(GamePlayer.Click("window(shop)(Clone)/CostumeShop/CostumeInvenScrollUI/ScrollView/Grid/Child_CostumeShop(Clone)"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("LobbyPopupBox/Widget/Widget_Type6") != null, 10));
			Assert.True(GamePlayer.Click("LobbyPopupBox/BG_Round_100/Btn_Right"));
			Assert.True(GamePlayer.WaitUntil(() => Singleton<WorldData>.Instance.m_playerData.IsOwnCostume(1011), 10));
			Assert.Equal(1011, Assert.Single(user.Costumes).index);
			// The costume costs 50 ruby, and the top bar shows the new total with group separators
			// ("N0").
			Assert.Equal(ruby - 50, user.Ruby);
			Assert.Equal((ruby - 50).ToString("N0"), Label("UI Root/Camera/TopArea/TOP_Cash/Text"));

			// Back from the shop returns to the costume window, where the hero and costume must be
			// picked again.
			Assert.True(GamePlayer.Click("Menu/Back"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find(Hero) != null, 10));
			Assert.True(GamePlayer.Click(Hero));
			Assert.True(GamePlayer.Click(Costume));
			Assert.Equal(LanguageManager.GetText("Costume.02"), Label(Window + "CostumeList/Btn_Equip/Label"));
			Assert.True(GamePlayer.Click(Window + "CostumeList/Btn_Equip"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("window(CommonBox)/MessagingPanel/BtnMessagingOk") != null, 10));
			Assert.True(GamePlayer.Click("window(CommonBox)/MessagingPanel/BtnMessagingOk"));
			// The equip button goes away once the costume is worn.
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find(Window + "CostumeList/Btn_Equip") == null, 10));
			Assert.Equal(1011, hero.costume_index);
			Assert.Equal(hero.uid, user.Costumes[0].hero_uid);
			Assert.Equal(1011, Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(hero.uid).costumeIndex);
			// Ribon marks the worn costume in the list.
			Assert.NotNull(GamePlayer.Find(Costume + "/Ribon"));
		}
	}
}
