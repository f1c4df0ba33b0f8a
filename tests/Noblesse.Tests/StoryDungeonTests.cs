using System.Linq;
using Noblesse.Servers;
using NoblessePlayer;
using noblesse;
using Xunit;

namespace Noblesse.Tests
{
	// A story stage entered from the Lobby as a user enters it: the act carousel, the act's stage list, then the deck window, whose enter button sends START_STORY_STAGE, the server spends the stage's stamina, and the game loads the stage's Theme_* scene with its DungeonManager_Story; the battle plays out to END_STORY_STAGE, the result window and the Lobby.
	public class StoryDungeonTests : ClientTest
	{
		static void Play(int stage)
		{
			Assert.True(GamePlayer.Click("Menu/SelectAct"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("window(SelectAct)(Clone)/BackGround") != null, 10));
			Assert.True(GamePlayer.Click("window(SelectAct)(Clone)/BackGround"));
			Assert.True(GamePlayer.WaitUntil(() => Label("window(StoryStageInfo)(Clone)/LabelStage") != null, 10));
			Assert.True(GamePlayer.Click("Grid/Stage" + stage + "/Cover"));
			Assert.True(GamePlayer.Click("window(StoryStageInfo)(Clone)/btnEnter"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("window(DeckAndFrendSelect)(Clone)/Deck/btnEnterStage") != null, 10));
			Assert.True(GamePlayer.Click("window(DeckAndFrendSelect)(Clone)/Deck/btnEnterStage"));
		}

		// stages 15 and 16 in a row: the account a clear short of AccountDic's level 3 and its hero of CharExpDic's level 2; each result shows the stage's exp, the first one the levels; between them the wave, opened by stage 15, is visited from the extra-mode window
		[Fact]
		public void StagesClearedInARowLevelTheAccountAndItsHeroes()
		{
			UserAccount user = host.Accounts.Add("token-battle", "Hero");
			Common.HeroInfo hero = user.Heroes[0];
			lock (host.Accounts.Lock)
			{
				user.Level = 2;
				user.Exp = 25;
				hero.exp = 45;
				for (int cleared = 1; cleared <= 14; cleared++)
					host.Game.ClearedStoryStagesOf(user)[cleared] = 3;
			}
			ReachTheLobby("token-battle", null);
			NobTableData.MapInfoData stage = Singleton<WorldData>.Instance.m_tableLoader.GetMapInfoData(15);
			ulong gold = user.Gold;
			int stamina = user.Stamina;
			Play(15);

			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Scene == stage.sceneName && GamePlayer.Find("DungeonManager") != null, 20));
			Assert.NotNull(GamePlayer.Find("DungeonManager").GetComponent<DungeonManager_Story>());
			Assert.Equal(stamina - stage.energyUse, user.Stamina);
			Assert.Equal(user.Stamina, Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.GetActionPointData(NobDefine.ITEM_TYPE.Stamina_Story).curCount);

			// the stage's one wave holds its boss: the hero fights it on its own, the game sends END_STORY_STAGE and opens its result window
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("ResultWindow/Window/BtnMain") != null, 90));
			Assert.Equal(stage.stageIndex.ToString(), Label("CommonUI/Timer/StageSub"));
			Assert.Contains("UI Root/Camera/Panel_Result/ResultWindow/Window/Reward/UnderBack/Reward/value: " + stage.rewardGold, GamePlayer.Labels());
			Assert.Equal("+" + stage.rewardAccountExp, Label("ResultWindow/Window/Exp/Exp/Exp"));
			Assert.Equal("Lv.3", Label("ResultWindow/Window/Exp/UserExp/Level"));
			lock (host.Accounts.Lock)
			{
				Assert.Equal(25 + stage.rewardAccountExp, user.Exp);
				Assert.Equal(3, user.Level);
				Assert.Equal(Singleton<WorldData>.Instance.m_tableLoader.GetAccountTableData(3).maxEnergy, user.StaminaMax);
				Assert.Equal(45 + stage.rewardCharacterExp, hero.exp);
				Assert.Equal(2, hero.level);
				Assert.Equal(gold + (ulong)stage.rewardGold, user.Gold);
			}
			Assert.True(GamePlayer.Click("LevelupWindow(Clone)/BtnClose"));
			Assert.True(GamePlayer.Click("ResultWindow/Window/BtnMain"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Scene == "Lobby" && Label("UI Root/Camera/TopArea/TOP_Goods/Text") != null, 30));
			Assert.Equal((gold + (ulong)stage.rewardGold).ToString("N0"), Label("UI Root/Camera/TopArea/TOP_Goods/Text"));
			Assert.Equal("Lv.3", Label("TopArea/TOP_Profile/level"));
			Assert.StartsWith("[00FFFF]Lv.2[-]", Label("LobbyCharacterInfo(Clone)/Label"));

			Assert.True(Command("click Menu/SelectExtraMode"));
			GamePlayer.Wait(12);
			Assert.True(Command("click window(SelectExtraMode)(Clone)/WaveDungon/icon"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("window(StageInfo)(Clone)/Widget/WaveRankWidget") != null && GamePlayer.Find("window(Dialogue)(Clone)/Collider") != null, 10));
			while (Command("click window(Dialogue)(Clone)/Collider"))
				GamePlayer.Wait(1);
			Assert.True(Command("click Menu/Back"));
			Assert.True(Command("click Menu/Back"));
			Play(16);
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("ResultWindow/Window/BtnMain") != null, 90));
			Assert.Equal("+" + stage.rewardAccountExp, Label("ResultWindow/Window/Exp/Exp/Exp"));
			lock (host.Accounts.Lock)
				Assert.Equal(Enumerable.Range(1, 16), host.Game.ClearedStoryStagesOf(user).Keys.OrderBy(id => id));
		}
	}
}
