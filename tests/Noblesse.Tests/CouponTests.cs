using Noblesse.Servers;
using NoblessePlayer;
using Xunit;

namespace Noblesse.Tests
{
	// The coupon popup from the Lobby's left menu: a code the server knows puts its reward in the mailbox, which the present window lists; the same code again is refused and the client shows its own message.
	public class CouponTests : ClientTest
	{
		const string Toast = "window(CommonBox)/ToastMessagePanel/Message";

		void UseCoupon(string code)
		{
			Assert.True(GamePlayer.Click("LeftMenu/Btn_Cupon"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("Popup(Cupon)/Input") != null, 10));
			Assert.True(GamePlayer.Type("Popup(Cupon)/Input", code));
			Assert.True(GamePlayer.Click("Popup(Cupon)/Btn_Cupon"));
		}

		[Fact]
		public void ACouponsRewardGoesToTheMailboxOnce()
		{
			ReachTheLobby("token-coupon", "Couponer");
			UserAccount user = host.Accounts.Find("token-coupon");
			Coupon coupon = host.Game.Coupons["noblesse2019"];
			Assert.True(GamePlayer.Click("Menu/Back"));

			// The upper-case code finds the "noblesse2019" coupon, so codes match regardless of
			// case.
			UseCoupon("NOBLESSE2019");
			Assert.True(GamePlayer.WaitUntil(() => Label(Toast) == LanguageManager.GetText("UiText_796"), 10));
			Assert.Single(user.Posts);
			Assert.Equal(coupon.RewardItem, user.Posts[0].item_id);
			Assert.True(GamePlayer.Click("Menu/Present"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("window(present)(Clone)/Menu/Toggle_Goods") != null, 10));
			Assert.True(GamePlayer.Click("window(present)(Clone)/Menu/Toggle_Goods"));
			// The goods tab lists the mail with the coupon's RewardCount.
			Assert.True(GamePlayer.WaitUntil(() => Label("window(present)(Clone)/ScrollView/Grid/PresentChild(Clone)/BG_Reward/Text") == coupon.RewardCount.ToString(), 10));
			Assert.True(GamePlayer.Click("Menu/Back"));

			// The lower-case spelling counts as the same code, so it is refused and no second mail
			// is added.
			UseCoupon("noblesse2019");
			Assert.True(GamePlayer.WaitUntil(() => Label(Toast) == LanguageManager.GetText("UiText_798"), 10));
			Assert.Single(user.Posts);
		}
	}
}
