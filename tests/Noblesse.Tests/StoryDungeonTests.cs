using System.Linq;
using NoblessePlayer;
using noblesse;
using Xunit;

namespace Noblesse.Tests
{
	// A story stage entered from the Lobby: the deck window's enter button sends START_STORY_STAGE, the server spends the stage's stamina, and the game loads the stage's Theme_* scene with its DungeonManager_Story; the battle plays out to END_STORY_STAGE, the result window and the Lobby.
	public class StoryDungeonTests : ClientTest
	{
		void ReachTheLobby(string token)
		{
			GamePlayer.Start(host.BaseUrl, host.ChatAddress);
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("Login_Panel/InputField") != null, 20));
			Assert.True(GamePlayer.Type("Login_Panel/InputField", token));
			Assert.True(GamePlayer.Click("Login_Panel/Button"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("window(SelectServer)/ScrollView/grid/child") != null, 10));
			Assert.True(GamePlayer.Click("window(SelectServer)/ScrollView/grid/child"));
			Assert.True(GamePlayer.Click("window(SelectServer)/btn_enter"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("RegisterUser/InputField") != null, 10));
			Assert.True(GamePlayer.Type("RegisterUser/InputField", "Hero"));
			Assert.True(GamePlayer.Click("RegisterUser/Button"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Scene == "Lobby" && GamePlayer.Labels().Any(l => l.StartsWith("UI Root/Camera/TopArea/TOP_AP/Text: ")), 30));
		}

		[Fact]
		public void EnteringTheFirstStoryStageSpendsItsStaminaAndLoadsItsScene()
		{
			ReachTheLobby("token-story");
			var user = host.Accounts.Find("token-story");
			int stamina = user.Stamina;
			NobTableData.MapInfoData stage = Singleton<WorldData>.Instance.m_tableLoader.GetMapInfoData(1);

			// what the act window's Draw and the stage window's enter button set before they open the deck window
			Singleton<WorldData>.Instance.m_playerData.m_StageData.CurMode = Define.DungeonMode.STORY_MODE;
			Singleton<WorldData>.Instance.m_playerData.m_StageData.SetRecentInfo(Define.DungeonMode.STORY_MODE, stage.tableIndex);
			LobbyUIManager.Instance.Open(NobDefine.UI_Type.DeckAndFriend);
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("window(DeckAndFrendSelect)(Clone)/Deck/btnEnterStage") != null, 10));
			Assert.True(GamePlayer.Click("window(DeckAndFrendSelect)(Clone)/Deck/btnEnterStage"));

			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Scene == stage.sceneName, 20));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("DungeonManager") != null, 10));
			Assert.NotNull(GamePlayer.Find("DungeonManager").GetComponent<DungeonManager_Story>());
			Assert.Equal(stamina - stage.energyUse, user.Stamina);
			Assert.Equal(user.Stamina, Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.GetActionPointData(NobDefine.ITEM_TYPE.Stamina_Story).curCount);
		}

		[Fact]
		public void TheHeroBeatsTheStageBossAndTheLobbyShowsTheReward()
		{
			ReachTheLobby("token-battle");
			var user = host.Accounts.Find("token-battle");
			NobTableData.MapInfoData stage = Singleton<WorldData>.Instance.m_tableLoader.GetMapInfoData(1);
			Singleton<WorldData>.Instance.m_playerData.m_StageData.CurMode = Define.DungeonMode.STORY_MODE;
			Singleton<WorldData>.Instance.m_playerData.m_StageData.SetRecentInfo(Define.DungeonMode.STORY_MODE, stage.tableIndex);
			LobbyUIManager.Instance.Open(NobDefine.UI_Type.DeckAndFriend);
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("window(DeckAndFrendSelect)(Clone)/Deck/btnEnterStage") != null, 10));
			ulong gold;
			int exp;
			lock (host.Accounts.Lock)
			{
				gold = user.Gold;
				exp = user.Exp;
			}
			Assert.True(GamePlayer.Click("window(DeckAndFrendSelect)(Clone)/Deck/btnEnterStage"));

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
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Scene == "Lobby" && GamePlayer.Labels().Any(l => l.StartsWith("UI Root/Camera/TopArea/TOP_Goods/Text: ")), 30));
			string goods = GamePlayer.Labels().First(l => l.StartsWith("UI Root/Camera/TopArea/TOP_Goods/Text: "));
			Assert.Equal((gold + (ulong)stage.rewardGold).ToString(), new string(goods.Substring(goods.IndexOf(": ") + 2).Where(char.IsDigit).ToArray()));
		}
	}
}
