using System.Linq;
using NoblessePlayer;
using noblesse;
using Xunit;

namespace Noblesse.Tests
{
	// A story stage entered from the Lobby as a user enters it: the act carousel, the act's stage list, then the deck window, whose enter button sends START_STORY_STAGE, the server spends the stage's stamina, and the game loads the stage's Theme_* scene with its DungeonManager_Story; the battle plays out to END_STORY_STAGE, the result window and the Lobby.
	public class StoryDungeonTests : ClientTest
	{
		[Fact]
		public void TheHeroBeatsTheStageBossAndTheLobbyShowsTheReward()
		{
			ReachTheLobby("token-battle", "Hero");
			var user = host.Accounts.Find("token-battle");
			NobTableData.MapInfoData stage = Singleton<WorldData>.Instance.m_tableLoader.GetMapInfoData(1);
			Assert.True(GamePlayer.Click("Menu/SelectAct"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("window(SelectAct)(Clone)/BackGround") != null, 10));
			Assert.True(GamePlayer.Click("window(SelectAct)(Clone)/BackGround"));
			Assert.True(GamePlayer.WaitUntil(() => Label("window(StoryStageInfo)(Clone)/LabelStage") != null, 10));
			Assert.True(GamePlayer.Click("window(StoryStageInfo)(Clone)/btnEnter"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("window(DeckAndFrendSelect)(Clone)/Deck/btnEnterStage") != null, 10));
			ulong gold;
			int exp, stamina;
			lock (host.Accounts.Lock)
			{
				gold = user.Gold;
				exp = user.Exp;
				stamina = user.Stamina;
			}
			Assert.True(GamePlayer.Click("window(DeckAndFrendSelect)(Clone)/Deck/btnEnterStage"));

			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Scene == stage.sceneName && GamePlayer.Find("DungeonManager") != null, 20));
			Assert.NotNull(GamePlayer.Find("DungeonManager").GetComponent<DungeonManager_Story>());
			Assert.Equal(stamina - stage.energyUse, user.Stamina);
			Assert.Equal(user.Stamina, Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.GetActionPointData(NobDefine.ITEM_TYPE.Stamina_Story).curCount);

			// the stage's one wave holds its boss: the hero fights it on its own, the game sends END_STORY_STAGE and opens its result window
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("ResultWindow/Window/BtnMain") != null, 90));
			Assert.Contains("UI Root/Camera/Panel_Result/ResultWindow/Window/Reward/UnderBack/Reward/value: " + stage.rewardGold, GamePlayer.Labels());
			Assert.Contains("UI Root/Camera/Panel_Result/ResultWindow/Window/Exp/Exp/Exp: +" + stage.rewardAccountExp, GamePlayer.Labels());
			lock (host.Accounts.Lock)
			{
				Assert.True(host.Game.ClearedStoryStagesOf(user).ContainsKey(stage.tableIndex));
				Assert.Equal(gold + (ulong)stage.rewardGold, user.Gold);
				Assert.Equal(exp + stage.rewardAccountExp, user.Exp);
			}

			Assert.True(GamePlayer.Click("ResultWindow/Window/BtnMain"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Scene == "Lobby" && Label("UI Root/Camera/TopArea/TOP_Goods/Text") != null, 30));
			Assert.Equal((gold + (ulong)stage.rewardGold).ToString("N0"), Label("UI Root/Camera/TopArea/TOP_Goods/Text"));
		}
	}
}
