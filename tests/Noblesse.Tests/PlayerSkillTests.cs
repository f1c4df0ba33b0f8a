/*
 * Walks the player-skill window by GamePlayer paths and checks both its labels and the host's
 * UserAccount. Skill finds a slot under a list by its table index, and ClickSkill polls for that
 * slot before clicking it through a command. The account's level, gold and held skill are set
 * before login so the lobby starts from them. The scroll count is read from the account once and
 * every later count is relative to it.
 */
using System.Linq;
using Noblesse.Servers;
using NoblessePlayer;
using UnityEngine;
using Xunit;

namespace Noblesse.Tests
{
	// The player-skill window from the Lobby: an attack skill is learned (ADD_PLAYER_SKILL) and swapped for another of its group (CHANGE_PLAYER_SKILL); an offence skill the account holds (DATA_PLAYERSKILL) is enhanced a step (PLAYERSKILL_ENHANCE); each costs what the player skill table names and the server keeps it.
	public class PlayerSkillTests : ClientTest
	{
		const string Window = "window(PlayerSkill)(Clone)/";
		const string Scrolls = Window + "Material_Background/Material_Count";

		static SlotData Skill(string list, int skill)
		{
			GameObject root = GamePlayer.Find(Window + list);
			// Returns null while the list isn't built or no slot holds that skill, which lets
			// callers poll on it.
			return root == null ? null : root.GetComponentsInChildren<SlotData>().FirstOrDefault(s => s.GetSkillData() != null && s.GetSkillData().tableIndex == skill);
		}

		static void ClickSkill(string list, int skill)
		{
			Assert.True(GamePlayer.WaitUntil(() => Skill(list, skill) != null, 10));
			// Skill is looked up again because the polling lambda keeps no result.
			Assert.True(Command("click " + GamePlayer.CommandPath(Skill(list, skill).gameObject)));
		}

		[Fact]
		public void SkillsAreLearnedSwappedAndEnhancedAtTheServer()
		{
			UserAccount user = host.Accounts.Add("token-skill", "Skiller");
			lock (host.Accounts.Lock)
			{
				user.Level = 5;
				user.Gold = 400000;
				user.PlayerSkills[5101] = 1;
			}
			// Learning 5001 costs one scroll and the enhance costs six, so the count ends at
			// scrolls − 1 − 6.
			int scrolls = user.SkillScrolls;
			ReachTheLobby("token-skill", null);

			Assert.True(GamePlayer.Click("Menu/PlayerSkill"));
			ClickSkill("ImpossiblePlayerSkill/ScrollView/grid", 5001);
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("LobbyPopupBox/Widget/Widget_Type3") != null, 10));
			Assert.True(GamePlayer.Click("LobbyPopupBox/BG_Round_100/Btn_Right"));
			Assert.True(GamePlayer.WaitUntil(() => Label(Scrolls) == (scrolls - 1).ToString(), 10));
			// A freshly learned skill is stored at step 0, and gold falls from 400000 to 399000.
			Assert.Equal(0, user.PlayerSkills[5001]);
			Assert.Equal(400000UL - 1000, user.Gold);

			ClickSkill("ImpossiblePlayerSkill/ScrollView/grid", 5002);
			// The swap confirmation is the popup with lb_afterValue, not the Widget_Type3 box that
			// learning and enhancing show.
			Assert.True(GamePlayer.WaitUntil(() => Label("LobbyPopupBox/Widget/Widget_Type13/lb_afterValue") != null, 10));
			Assert.True(GamePlayer.Click("LobbyPopupBox/BG_Round_100/Btn_Right"));
			Assert.True(GamePlayer.WaitUntil(() => Singleton<WorldData>.Instance.m_playerData.m_playerSkillData_PVP.GetList().ContainsKey(5002), 10));
			// After the swap 5001 is gone, leaving only 5002 and the held 5101.
			Assert.Equal(new[] { 5002, 5101 }, user.PlayerSkills.Keys.OrderBy(k => k));

			Assert.True(GamePlayer.Click(Window + "Toggle_OffenceType"));
			// "1/5" comes from PlayerSkills[5101] = 1 set before login.
			Assert.True(GamePlayer.WaitUntil(() => Label(Window + "PossiblePlayerSkill/ScrollView/grid/prefab_newSkill(Clone)/lb_step") == "1/5", 10));
			ClickSkill("PossiblePlayerSkill/ScrollView/grid", 5101);
			Assert.True(GamePlayer.Click(Window + "PossiblePlayerSkill/btnSkillEnchant"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("LobbyPopupBox/Widget/Widget_Type3") != null, 10));
			Assert.True(GamePlayer.Click("LobbyPopupBox/BG_Round_100/Btn_Right"));
			Assert.True(GamePlayer.WaitUntil(() => Label(Window + "PossiblePlayerSkill/ScrollView/grid/prefab_newSkill(Clone)/lb_step") == "2/5", 10));
			Assert.Equal(2, user.PlayerSkills[5101]);
			Assert.Equal(scrolls - 1 - 6, user.SkillScrolls);
			Assert.Equal((scrolls - 1 - 6).ToString(), Label(Scrolls));
			// Gold is 400000 − 1000 − 302000 = 97000 after the learn and the enhance.
			Assert.Equal(400000UL - 1000 - 302000, user.Gold);
		}
	}
}
