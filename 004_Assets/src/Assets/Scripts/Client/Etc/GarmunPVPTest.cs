/*
 * Sets up a guild battle test at scene start and loads a randomly picked guild battle map. Awake
 * fills the world's player and enemy data with dummy characters, decks, combat info and thirty
 * guild members per side. It then checks that both sides have characters, selects decks, looks up
 * the map and starts the scene load. Each team comes from an inspector-set TestTeamInfo, whose
 * characters are either used as given or replaced with random table characters. If either check
 * fails, Awake logs an error and returns before loading.
 */
using UnityEngine;
using System.Collections.Generic;
using NobTableData;

public class GarmunPVPTest : MonoBehaviour {

	/// <summary>
	/// One test character: a character table index and a level. An index of 0 leaves that slot
	/// empty.
	/// </summary>
	[System.Serializable]
	public struct DummyCharData {
		public int idx;
		public int lv;
	}

	/// <summary>
	/// Inspector setup for one side. An area of 0 means a random area position. m_isRandomData
	/// replaces every teamList entry with a random character that exists in the table.
	/// </summary>
	[System.Serializable]
	public struct TestTeamInfo {
		public int area;
		public bool m_isRandomData;
		public DummyCharData[] teamList;
	}

	public TestTeamInfo m_TeamMy;
	public TestTeamInfo m_TeamEnemy;


	void Awake() {
		PlayerData refPlayerData = Singleton<WorldData>.Instance.m_playerData;
		refPlayerData.Level = 1;
		refPlayerData.TutorialStep = TUTORIAL_STEP.TutorialEnd;

		for(int i=0; i<m_TeamMy.teamList.Length; i++) {
			DummyCharData d = m_TeamMy.teamList[i];

			if(m_TeamMy.m_isRandomData) {
				while(true) {
					// Int Random.Range excludes its upper bound, so k is 10005 to 10692. The loop
					// keeps drawing until the table holds an entry for k.
					int k = UnityEngine.Random.Range(10005, 10693);
					NobTableData.CharTableData tableData = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(k);
					if(tableData != null) {
						d.idx = k;
						// Random level from 1 to 49.
						d.lv = UnityEngine.Random.Range(1, 50);
						break;
					}
				}				
			}

			AddDummyData(refPlayerData, i, d);
		}

		var combatInfo = new GarmunBattleMemberComBatInfo();
		combatInfo.memberInfo = new GarmunBattleMemberInfo();
		// An area of 0 picks a random position from 1 to 29; any other value is used as is.
		combatInfo.memberInfo.AreaPosition = (m_TeamMy.area == 0) ? UnityEngine.Random.Range(1, 30) : m_TeamMy.area;
		refPlayerData.m_guildData.GarmunBattleMemberCombatInfo = combatInfo;

		refPlayerData.m_guildData.GarmunBattleMember = new List<GarmunBattleMemberInfo>();		
		for(int i=0; i<30; i++) {
			var memberInfoTemp = new GarmunBattleMemberInfo();
			memberInfoTemp.AreaPosition = i+1;
			// Only a roll of 2 out of 0, 1 and 2 sets the flag, so about one member in three is
			// flagged.
			memberInfoTemp.isBattleFlag = (UnityEngine.Random.Range(0, 3)>1) ? true: false;
			memberInfoTemp.name = "내편 "+i;
			memberInfoTemp.uid = i;
			memberInfoTemp.userHP = UnityEngine.Random.Range(0, 5);

			refPlayerData.m_guildData.GarmunBattleMember.Add(memberInfoTemp);
		}


		PlayerData refEnemyData = Singleton<WorldData>.Instance.m_enemyData;
		refEnemyData.TutorialStep = TUTORIAL_STEP.TutorialEnd;
		refEnemyData.NickName = "더미"+UnityEngine.Random.Range(1, 9999);

		// The enemy gets a fresh GuildData, while the player's existing one is reused with only
		// its combat info and member list replaced.
		refEnemyData.m_guildData = new GuildData();
		var enemyCombatInfo = new GarmunBattleMemberComBatInfo();
		enemyCombatInfo.memberInfo = new GarmunBattleMemberInfo();
		enemyCombatInfo.memberInfo.name = refEnemyData.NickName;
		enemyCombatInfo.memberInfo.userHP = UnityEngine.Random.Range(1, 5);
		enemyCombatInfo.memberInfo.uid = 2;
		enemyCombatInfo.memberInfo.AreaPosition = (m_TeamEnemy.area == 0) ? UnityEngine.Random.Range(1, 30) : m_TeamEnemy.area;
		refEnemyData.m_guildData.GarmunBattleMemberCombatInfo = enemyCombatInfo;

		for(int i=0; i<m_TeamEnemy.teamList.Length; i++) {
			DummyCharData d = m_TeamEnemy.teamList[i];

			if(m_TeamEnemy.m_isRandomData) {
				while(true) {
					int k = UnityEngine.Random.Range(10005, 10693);
					NobTableData.CharTableData tableData = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(k);
					if(tableData != null) {
						d.idx = k;
						d.lv = UnityEngine.Random.Range(1, 50);
						break;
					}
				}
			}

			AddDummyData(refEnemyData, i, d);
		}

		refEnemyData.m_guildData.GarmunBattleMember = new List<GarmunBattleMemberInfo>();
		for(int i=0; i<30; i++) {
			var memberInfoTemp = new GarmunBattleMemberInfo();
			memberInfoTemp.AreaPosition = i+1;
			memberInfoTemp.isBattleFlag = (UnityEngine.Random.Range(0, 3)>1) ? true: false;
			memberInfoTemp.name = "상대 "+i;
			memberInfoTemp.uid = i;
			// Enemy members all start with userHP 0, unlike the player's random 0 to 4.
			memberInfoTemp.userHP = 0;
			refEnemyData.m_guildData.GarmunBattleMember.Add(memberInfoTemp);
		}



		// Characters are added only for entries with a nonzero idx. A non-random team whose
		// entries are all 0 therefore ends up empty, and the session is not started.
		if(refPlayerData.GetCharCount() <= 0 || refEnemyData.GetCharCount() <= 0) {
			Debug.LogError("캐릭터가 없어서 시작 못함!!!!!!");
			return;
		}

		// Both sides field the first guild deck, which AddDummyData fills from team slots 0 to 3.
		refPlayerData.SetDeckNum(NobDefine.DECK_NUM.GARMUN_DECK_1, false);
		refEnemyData.SetDeckNum(NobDefine.DECK_NUM.GARMUN_DECK_1, false);

		// Picks a map index from 9001 to 9030.
		int startStage = 9001 + UnityEngine.Random.Range(0, 30);		// 길문 맵 수만큼 랜덤;
		NobTableData.MapInfoData mapData = Singleton<WorldData>.Instance.m_tableLoader.GetMapInfoData(startStage);
		if(mapData == null) {
			Debug.LogError("맵정보가 제대로 안돼서 시작 못함!!!!! : "+startStage);
			return;
		}

		refPlayerData.m_StageData.CurMode = (noblesse.Define.DungeonMode)noblesse.Define.DungeonMode.GUILD_BATTLE_MODE;
		refPlayerData.m_StageData.SetRecentInfo((noblesse.Define.DungeonMode)noblesse.Define.DungeonMode.GUILD_BATTLE_MODE, mapData.tableIndex);		

		// The test flag is raised before the scene load begins.
		WorldData.isDungeonTest = true;
		StartCoroutine(Singleton<WorldData>.Instance.LoadScene(mapData.sceneName, true));
	}


	// 더미 데이타 넣어주기
	bool AddDummyData(PlayerData refPlayerData, int i, DummyCharData dummy) {
		// Adds one character to the given player data and places it in a guild deck. Slot i
		// becomes dbIndex i+1, in deck 1 for i 0 to 3 and deck 2 from i 4 on, at position (i%4)+1.
		// For example, i = 5 gives dbIndex 6 in deck 2 at position 2. Returns true once added.
		if(dummy.idx == 0) {
			// 캐릭터 지정이 되지 않으면 종료
			return false;
		}

		CharData chData = new CharData(dummy.idx);
		// Levels below 1 are raised to 1.
		chData.level = Mathf.Max(dummy.lv, 1);
		chData.transLv = 5;
		chData.str = 5;
		chData.dbIndex = i+1;
		refPlayerData.AddCharData(chData.dbIndex, chData, false);
		// The flag argument is true only for the first position of each deck, where i%4 is 0.
		refPlayerData.SetDeckData((i<4) ? NobDefine.DECK_NUM.GARMUN_DECK_1 : NobDefine.DECK_NUM.GARMUN_DECK_2, (NobDefine.DECK_POS)((i%4)+1), chData.dbIndex, (i%4==0) ? true : false, false);
		
		return true;
	}
	
}
