using System.Linq;
using Noblesse.Servers;
using NoblessePlayer;
using Xunit;

namespace Noblesse.Tests
{
	// The collection window from the Lobby: the heroes the account holds are recorded at the server as the start sends them, a set they complete gives its reward once, shown in the top bar, and the set stays rewarded when the window opens again.
	public class CollectionTests : ClientTest
	{
		const string Window = "window(collection)(Clone)/";
		const string Cash = "UI Root/Camera/TopArea/TOP_Cash/Text";

		void OpenCollection()
		{
			Assert.True(GamePlayer.Click("Menu/Collection"));
			Assert.True(GamePlayer.WaitUntil(() => Label(Window + "ScrollView_Menu/Grid/MenuChild/lb_collectionRate") != null, 10));
		}

		[Fact]
		public void ACompleteSetsRewardIsGrantedOnce()
		{
			UserAccount user = host.Accounts.Add("token-collector", "Collector");
			lock (host.Accounts.Lock)
			{
				// These four heroes complete five sets: 1, 2, 3, 16 and 24.
				foreach (int hero in new[] { 10002, 10003, 10024, 10016 })
					user.AddHero(hero);
			}
			ReachTheLobby("token-collector", null);
			// The start sends the heroes on its own, so the test waits for the server to record
			// them.
			Assert.True(GamePlayer.WaitUntil(() => user.CollectedGroups.Count == 5, 10));
			Assert.Equal(new[] { 1, 2, 3, 16, 24 }, user.CollectedGroups.OrderBy(group => group));
			Assert.True(GamePlayer.Click("Menu/Back"));

			OpenCollection();
			Assert.Equal("100%(5/5)", Label(Window + "ScrollView_Menu/Grid/MenuChild/lb_collectionRate"));
			Assert.True(GamePlayer.Click(Window + "Btns/btn_reward_collection"));
			Assert.True(GamePlayer.WaitUntil(() => user.Ruby == 150, 10));
			Assert.True(GamePlayer.WaitUntil(() => Label(Cash) == "150", 10));
			// A false click means the reward button is gone once the set is rewarded.
			Assert.False(GamePlayer.Click(Window + "Btns/btn_reward_collection"));
			Assert.True(user.CollectionRewards[1].collect_reward);

			Assert.True(GamePlayer.Click("Menu/Back"));
			Assert.True(GamePlayer.Click("Menu/Back"));
			// Reopening reads the rewarded state again; the button must stay gone and the ruby
			// unchanged.
			OpenCollection();
			Assert.False(GamePlayer.Click(Window + "Btns/btn_reward_collection"));
			Assert.Equal(150, user.Ruby);
		}
	}
}
