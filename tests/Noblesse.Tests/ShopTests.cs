/*
 * Runs the Lobby shop through the Player and compares the host account and top-bar labels after
 * each step. A gold purchase with ruby spends the table price and grants the reward group's
 * amount. Setting ruby one short of the price makes the next purchase fail with no change. A
 * real-money package goes through billing while purchases are unpaid and records only an order.
 */
using System.Linq;
using Noblesse.Servers;
using NoblessePlayer;
using Xunit;

namespace Noblesse.Tests
{
	// Buying in the Lobby's shop as the Player does: ruby buys gold at the server (the top labels follow), a buy the server finds unaffordable, and a real-money package whose billing answers unpaid.
	public class ShopTests : ClientTest
	{
		const string Shop = "window(shop)(Clone)/";
		const string Popup = "LobbyPopupBox/";
		const string Cash = "UI Root/Camera/TopArea/TOP_Cash/Text";
		const string Goods = "UI Root/Camera/TopArea/TOP_Goods/Text";

		void OpenShopInLobby(string token)
		{
			ReachTheLobby(token, "Buyer");
			Assert.True(GamePlayer.Click("Menu/Shop"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find(Shop + "Menu/Tap_Gold") != null, 10));
		}

		[Fact]
		public void RubyBuysGoldAtTheServerAndAnUnpaidPackageGrantsNothing()
		{
			// The billing wrapper must start out unpaid for the package step at the end to mean
			// anything.
			Assert.False(NeOnlineHelperWrapper.PurchasesPaid);
			OpenShopInLobby("token-shop");
			UserAccount user = host.Accounts.Find("token-shop");
			// The expected price and gold come from the same server tables, at ShopDic row 1001
			// and the first row of reward group 1001.
			int price = host.Game.Tables.Row("ShopDic", 1001).Value.GetProperty("goodsBuyValue").GetInt32();
			int reward = host.Game.RewardGroup(1001)[0].GetProperty("maxAmount").GetInt32();
			int ruby = user.Ruby;
			ulong goldBefore = user.Gold;

			Assert.True(GamePlayer.Click(Shop + "Menu/Tap_Gold"));
			Assert.True(GamePlayer.WaitUntil(() => Label(Shop + "List/Grid/child(Clone)/PriceBG/Price") == price.ToString(), 10));
			Assert.True(GamePlayer.Click(Shop + "List/Grid/child(Clone)"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find(Popup + "Widget/Widget_Type6") != null, 10));
			Assert.True(GamePlayer.Click(Popup + "BG_Round_100/Btn_Right"));
			// Labels use N0 formatting, with group separators and no decimals. The popup must also
			// be gone before the check moves on.
			Assert.True(GamePlayer.WaitUntil(() => Label(Cash) == (ruby - price).ToString("N0") && GamePlayer.Find("LobbyPopupBox") == null, 10));
			Assert.Equal(ruby - price, user.Ruby);
			Assert.Equal(goldBefore + (ulong)reward, user.Gold);
			Assert.Equal(user.Gold.ToString("N0"), Label(Goods));

			// Server threads use the accounts too, so the change is made under the host's lock.
			lock (host.Accounts.Lock)
				user.Ruby = price - 1;
			Assert.True(GamePlayer.Click(Shop + "List/Grid/child(Clone)"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find(Popup + "Widget/Widget_Type6") != null, 10));
			Assert.True(GamePlayer.Click(Popup + "BG_Round_100/Btn_Right"));
			// The Widget_Type9 popup is shown instead of a purchase, and both balances stay as
			// they were.
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find(Popup + "Widget/Widget_Type9") != null, 10));
			Assert.Equal(price - 1, user.Ruby);
			Assert.Equal(goldBefore + (ulong)reward, user.Gold);
			Assert.True(GamePlayer.Click(Popup + "BG_Round_100/Btn_Left"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("LobbyPopupBox") == null, 10));

			// Kept so the end can show that the unpaid package left the ruby label unchanged.
			string cashShown = Label(Cash);
			string package = host.Game.Goods[0].nusdk_unit_name;
			Assert.True(GamePlayer.Click(Shop + "Menu/Tap_Package"));
			Assert.True(GamePlayer.WaitUntil(() => Label(Shop + "List/Grid/child(Clone)/ItemName") == package, 10));
			Assert.True(GamePlayer.Click(Shop + "List/Grid/child(Clone)"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find(Popup + "Widget/Widget_Type5") != null, 10));
			Assert.True(GamePlayer.Click(Popup + "BG_Round_100/Btn_Left"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find(Shop + "RealMoneyPackagePopup/btn_purchase") != null, 10));
			Assert.True(GamePlayer.Click(Shop + "RealMoneyPackagePopup/btn_purchase"));
			Assert.True(GamePlayer.WaitUntil(() => Label("window(CommonBox)/MessagingPanel/MessagingArea/Text") == LanguageManager.GetText("UiText_884"), 10));
			// Billing recorded exactly one order, for the first goods entry, and the account has
			// no unfinished purchase.
			Assert.Single(host.Game.Orders);
			Assert.Equal(host.Game.Goods[0].goods_idx, host.Game.Orders[0].GoodsIdx);
			Assert.Empty(user.UnfinishedPurchases);
			Assert.Equal(price - 1, user.Ruby);
			Assert.Equal(cashShown, Label(Cash));
		}
	}
}
