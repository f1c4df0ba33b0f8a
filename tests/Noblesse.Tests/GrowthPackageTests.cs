using Noblesse.Servers;
using NoblessePlayer;
using UnityEngine;
using Xunit;

namespace Noblesse.Tests
{
	// The growth package from the Lobby's right menu, for an account that holds it (its payment confirmed): the reward of a level the account has reached is taken once (REWARD_PACKAGE_ITEM) and goes to the mailbox; the reward of a higher level stays closed.
	public class GrowthPackageTests : ClientTest
	{
		const string Grid = "window(SpecialPackage)/using/LevelUpPackage_1/Scroll View/Grid";

		[Fact]
		public void AReachedLevelsRewardGoesToTheMailboxOnce()
		{
			UserAccount user = host.Accounts.Add("token-growth", "Grower");
			// The account is at level 3 before it is given package 102.
			lock (host.Accounts.Lock)
				user.Level = 3;
			noblesse.Packet.GetPackageInfo.Ack.PackageInfo package = host.Game.HoldPackage(user, 102);
			// The first item of goods 102 is the reward expected in the mailbox.
			noblesse.Packet.PurchaseList.Ack.InfoGoods.InfoItem first = host.Game.Goods.Find(goods => goods.goods_idx == 102).item_list[0];
			ReachTheLobby("token-growth", null);
			Assert.True(GamePlayer.Click("Menu/Back"));

			Assert.True(GamePlayer.Click("RightMenu/Btn_LevelUpPackage"));
			// The package lists three level rows.
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find(Grid) != null && GamePlayer.Find(Grid).transform.childCount == 3, 10));
			// This row's level is above the account's, so its button takes no click.
			Assert.False(Command("click " + Grid + "/item (1)(Clone)#2/btnGet"));
			Assert.True(Command("click " + Grid + "/item (1)/btnGet"));
			Assert.True(GamePlayer.WaitUntil(() => Label("window(CommonBox)/ToastMessagePanel/Message") == LanguageManager.GetText("UiText_786"), 10));
			// The taken reward is recorded by its delivery_value, and only once.
			Assert.Equal(new[] { first.delivery_value }, package.reward_list);
			noblesse.Packet.GetPostList.Ack.PostInfo post = Assert.Single(user.Posts);
			Assert.Equal(first.item_idx, post.item_id);
			Assert.Equal(first.item_count, post.count);
			// A reward already taken cannot be clicked again.
			Assert.False(Command("click " + Grid + "/item (1)/btnGet"));
		}
	}
}
