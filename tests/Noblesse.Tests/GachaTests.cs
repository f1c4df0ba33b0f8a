using System.Linq;
using Noblesse.Servers;
using NoblessePlayer;
using Xunit;

namespace Noblesse.Tests
{
	// A summon bought in the shop's contract tab: the server takes its ruby, draws a hero from the row's reward group and adds it to the account; the gacha popup shows that hero and the client's hero list holds it.
	public class GachaTests : ClientTest
	{
		const string Shop = "window(shop)(Clone)/";
		const string Viewer = "Window(PopupGacha)(Clone)/List/char1(Clone)/Result/highUI/";

		[Fact]
		public void ASummonDrawsAHeroFromTheRowsRewardGroup()
		{
			ReachTheLobby("token-gacha", "Summoner");
			UserAccount user = host.Accounts.Find("token-gacha");
			int ruby = user.Ruby;
			int price = host.Game.Tables.Row("ShopDic", NobDefine.Constant.Character_Gacha_High_1).Value.GetProperty("goodsBuyValue").GetInt32();

			Assert.True(GamePlayer.Click("Menu/Shop"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find(Shop + "Menu/Tap_Contract") != null, 10));
			Assert.True(GamePlayer.Click(Shop + "Menu/Tap_Contract"));
			Assert.True(GamePlayer.Click(Shop + "List/Grid/child(Clone)"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("LobbyPopupBox/Widget/Widget_Type6") != null, 10));
			Assert.True(GamePlayer.Click("LobbyPopupBox/BG_Round_100/Btn_Right"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find(Viewer + "BtnOk") != null, 10));

			Assert.Equal(ruby - price, user.Ruby);
			Assert.Equal(2, user.Heroes.Count);
			int drawn = user.Heroes[1].hero_index;
			Assert.Contains(drawn, host.Game.RewardGroup(NobDefine.Constant.Character_Gacha_High_1).Select(row => row.GetProperty("itemIndex").GetInt32()));
			Assert.Equal(LanguageManager.GetText("CharName." + drawn), Label(Viewer + "Item/InfoChar/LabelName"));
			Assert.Equal(drawn, Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(user.Heroes[1].uid).tableIndex);

			Assert.True(GamePlayer.Click(Viewer + "BtnOk"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("Window(PopupGacha)(Clone)") == null, 10));
			Assert.Equal((ruby - price).ToString("N0"), Label("UI Root/Camera/TopArea/TOP_Cash/Text"));
		}
	}
}
