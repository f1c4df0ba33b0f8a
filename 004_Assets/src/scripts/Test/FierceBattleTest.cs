/*
 * On Awake, fills the shared WorldData player and enemy with dummy characters from inspector
 * settings, builds their guild-war data and loads a random chaos-mode map. For each side, every
 * inspector slot can be randomized against the character table before AddDummyData turns it into a
 * character and a deck entry. Each side then gets 30 guild members placed in areas 1 to 30. If
 * either side has no characters, or the chosen map index has no table entry, the code logs an
 * error and stops before any scene load.
 */
using System;
using UnityEngine;

public class FierceBattleTest: MonoBehaviour
{
	void Awake ()
	{
		PlayerData player = Singleton<WorldData>.Instance.m_playerData;
		player.Level = 1;
		player.TutorialStep = TUTORIAL_STEP.TutorialEnd;		// 튜토리얼 중에는 더미 데이터 추가 안됨.

		// 내편 더미 넣기
		for (int i=0; i<m_TeamMy.teamList.Length; ++i) {
			// DummyCharData is a struct, so data is a copy. The random idx and lv set below reach
			// AddDummyData but are not written back into teamList.
			var data = m_TeamMy.teamList [i];
			if (m_TeamMy.m_isRandomData) {	// 랜덤 데이터는 넣어라!
				// Random.Range(int,int) excludes its max, so candidate indices run from 10005 to
				// 10692 and lv from 1 to 49. An index with no table entry is simply drawn again.
				while (true) {
					int index = UnityEngine.Random.Range (10005, 10693);
					NobTableData.CharTableData tableData = Singleton<WorldData>.Instance.m_tableLoader.GetCharData (index);
					if (tableData != null) {
						data.idx = index;
						data.lv = UnityEngine.Random.Range (1, 50);
						break;
					}
				}
			}
			// 더미 추가해라!
			AddDummyData (player, i, data);
		}
//나편점령지 데이터
		GarmunBattleMemberComBatInfo myDisMemberInfo = new GarmunBattleMemberComBatInfo ();
		myDisMemberInfo.memberInfo = new GarmunBattleMemberInfo(); // 내정보.
		// An inspector area of 0 means a random area; Range(1,30) gives 1 to 29. Any other value
		// is used as it is.
		myDisMemberInfo.memberInfo.AreaPosition = m_TeamMy.area==0?UnityEngine.Random.Range(1,30):m_TeamMy.area;
		player.m_guildData.GarmunBattleMemberCombatInfo = myDisMemberInfo;
//나편 길드 정보 넣기

		player.m_guildData.GarmunBattleMember = new System.Collections.Generic.List<GarmunBattleMemberInfo>();
		// isBattleFlag is true only when Range(0,3) returns 2, about one time in three, and userHP
		// ranges from 0 to 4.
		for (int i = 0; i < 30; ++i) {
			GarmunBattleMemberInfo memberInfo = new GarmunBattleMemberInfo (){
				AreaPosition = i + 1,
				isBattleFlag = UnityEngine.Random.Range (0, 3) > 1,
				name = "내편 " + i,
				uid = i,
				userHP = UnityEngine.Random.Range (0, 5)};
			player.m_guildData.GarmunBattleMember.Add (memberInfo);
		}
	//상대편 점령지 데이터 넣기
		PlayerData enemy = Singleton<WorldData>.Instance.m_enemyData;
		enemy.TutorialStep = TUTORIAL_STEP.TutorialEnd;
		enemy.NickName = "더미" + UnityEngine.Random.Range (1, 9999);

		// Replacing GuildData discards whatever guild state the enemy held, so the combat info and
		// member list below start from nothing.
		enemy.m_guildData = new GuildData(); // 길드 정보 넣어줘야 한다.
		GarmunBattleMemberComBatInfo enemyDisMemberInfo = new GarmunBattleMemberComBatInfo ();
		enemyDisMemberInfo.memberInfo = new GarmunBattleMemberInfo();
		enemyDisMemberInfo.memberInfo.name = enemy.NickName;
		// The enemy's own HP is 1 to 4, while all 30 enemy members below get 0.
		enemyDisMemberInfo.memberInfo.userHP = UnityEngine.Random.Range(1, 5);
		enemyDisMemberInfo.memberInfo.uid = 2;
		enemyDisMemberInfo.memberInfo.AreaPosition=m_TeamEnemy.area==0?UnityEngine.Random.Range(1, 30):m_TeamEnemy.area;

		enemy.m_guildData.GarmunBattleMemberCombatInfo = enemyDisMemberInfo;// 상대 점령지 위치

		for (int i=0; i<m_TeamEnemy.teamList.Length; ++i) {
			var data = m_TeamEnemy.teamList [i];
			if (m_TeamEnemy.m_isRandomData) {	// 랜덤 데이터는 넣어라!
				while (true) {
					int index = UnityEngine.Random.Range (10005, 10693);
					NobTableData.CharTableData tableData = Singleton<WorldData>.Instance.m_tableLoader.GetCharData (index);
					if (tableData != null) {
						data.idx = index;
						data.lv = UnityEngine.Random.Range (1, 50);
						break;
					}
				}
			}
			// 더미 추가해라!
			AddDummyData (enemy, i, data);
		}

		// 한 30명 넣기
		enemy.m_guildData.GarmunBattleMember = new System.Collections.Generic.List<GarmunBattleMemberInfo>();
		for (int i = 0; i < 30; ++i) {
			GarmunBattleMemberInfo memberInfo = new GarmunBattleMemberInfo (){
				AreaPosition = i + 1,
				isBattleFlag = UnityEngine.Random.Range (0, 3) > 1,
				name = "상대 " + i,
				uid = i,
			userHP = 0
			};
			enemy.m_guildData.GarmunBattleMember.Add (memberInfo);
		}

		// AddDummyData adds nothing for slots with idx 0, so a side whose slots are all 0 with
		// random data off can stop the start here.
		if (player.GetCharCount() <= 0 || enemy.GetCharCount() <= 0)
		{
			Debug.LogError("캐릭터가 없어서 시작 못함!!!!!!");
			return;
		}

		player.SetDeckNum(NobDefine.DECK_NUM.GARMUN_DECK_1);
		enemy.SetDeckNum(NobDefine.DECK_NUM.GARMUN_DECK_1);

		int mapIndex = 9001 + UnityEngine.Random.Range(0, 30); // 9001~9030

		NobTableData.MapInfoData mapInfoData = Singleton<WorldData>.Instance.m_tableLoader.GetMapInfoData(mapIndex);
		if (mapInfoData == null)
		{
			Debug.LogError("맵정보가 제대로 안돼서 시작 못함!!!!! : " + mapIndex);
			return;
		}

		StageData stageInfo = player.m_StageData;
		stageInfo.CurMode = noblesse.Define.DungeonMode.CHAOS_MODE;
		// Records the map's tableIndex, not the drawn mapIndex, as the recent chaos-mode stage.
		stageInfo.SetRecentInfo(noblesse.Define.DungeonMode.CHAOS_MODE, mapInfoData.tableIndex);
		WorldData.isDungeonTest = true;
	
		StartCoroutine(Singleton<WorldData>.Instance.LoadScene(mapInfoData.sceneName, true));
	}

	/// <summary>
	/// Slots 0–3 go to deck 1, 4–7 to deck 2, and 8 and up to deck 3. The position is i % 4 + 1,
	/// and the last argument is true only for the first slot of each group of four. Example: i = 5
	/// gives dbIndex 6, DECK_FIERCEBATTLE_2, position 2 and false. Returns false without adding
	/// anything when idx is 0; Awake ignores the result.
	/// </summary>
	bool AddDummyData(PlayerData refPlayerData, int i, DummyCharData dummy)
	{
		if (dummy.idx == 0)
			return false;

		CharData charData = new CharData(dummy.idx);
		// A slot left at lv 0 still yields a level 1 character; transLv and str are always 5.
		charData.level = Mathf.Max( dummy.lv, 1 );
		charData.transLv = 5;
		charData.str = 5;

		// dbIndex = slot + 1, so keys start at 1 for each side. The same key is used to store the
		// character and to reference it from the deck.
		charData.dbIndex = i + 1;
		NobDefine.DECK_NUM deckNum = NobDefine.DECK_NUM.DECK_FIERCEBATTLE_1;

		if (i >= 4 && i < 8)
		{
			deckNum = NobDefine.DECK_NUM.DECK_FIERCEBATTLE_2;
		}

		if (i >= 8)
		{
			deckNum = NobDefine.DECK_NUM.DECK_FIERCEBATTLE_3;
		}
	
		refPlayerData.AddCharData(charData.dbIndex, charData);
		refPlayerData.SetDeckData(deckNum, (NobDefine.DECK_POS)(i % 4 + 1), charData.dbIndex, i % 4 == 0);

		return true;
	}

	[Serializable]
	public struct DummyCharData {
		public int idx;
		public int lv;
	};

	[Serializable]
	public struct TestTeamInfo {
		/// <summary>
		/// 0 means Awake picks a random area.
		/// </summary>
		public int area;

		/// <summary>
		/// When true, every slot's idx and lv are replaced by random table picks in Awake.
		/// </summary>
		public bool m_isRandomData;
		public DummyCharData[]
		teamList;
	};

	public TestTeamInfo m_TeamMy;
	public TestTeamInfo m_TeamEnemy;
}
