/*
 * Holds the game's data tables in one object, built by deserializing a single JSON text resource
 * the first time Instance is read. Tables keyed by int are dictionaries, and the rest are lists in
 * file order. Release drops the cached object, so the next access reloads the resource.
 * System.Text.Json fills public fields and reads enums by name, so JSON keys must match these
 * field names.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using UnityEngine;

namespace dungeon.serializer
{
	/// <summary>
	/// The tables are public fields rather than properties, which is why Load turns on
	/// IncludeFields.
	/// </summary>
	public class TableChunk
	{
		private const string CHUNK_PATH = "Table/bin/TableChunk";

		/// <summary>
		/// Null until first access, and again after Release.
		/// </summary>
		private static TableChunk ms_instance = null;

		public static TableChunk Instance
		{
			// The first caller pays for reading and parsing the whole chunk. Later calls return
			// the same object until Release.
			get
			{
				if (ms_instance == null)
					ms_instance = Load();
				return ms_instance;
			}
		}

		/// <summary>
		/// Only clears the reference. Code still holding the old instance keeps its tables, and the
		/// next Instance access loads a fresh copy.
		/// </summary>
		public static void Release()
		{
			ms_instance = null;
		}

		/// <summary>
		/// Each table starts as an empty collection, so a table whose key is absent from the JSON
		/// stays empty rather than null.
		/// </summary>
		public Dictionary<int, NobTableData.CharTableData> CharDataDic = new Dictionary<int, NobTableData.CharTableData>();
		public Dictionary<int, NobTableData.MonsterData> MonsterDataDic = new Dictionary<int, NobTableData.MonsterData>();
		/// <summary>
		/// Filled from its own JSON key, independently of the sector dictionaries nested inside
		/// each MapInfoData entry.
		/// </summary>
		public List<NobTableData.MapSectorData> MapSectorDataList = new List<NobTableData.MapSectorData>();
		/// <summary>
		/// Int-keyed dictionaries are read from JSON objects whose property names are the numeric
		/// keys written as strings.
		/// </summary>
		public Dictionary<int, NobTableData.MapInfoData> MapInfoDataDic = new Dictionary<int, NobTableData.MapInfoData>();
		public Dictionary<int, NobTableData.SkillOptionTableData> SkillOptionTableDataDic = new Dictionary<int, NobTableData.SkillOptionTableData>();
		public Dictionary<int, NobTableData.SkillTableData> SkillTableDataDic = new Dictionary<int, NobTableData.SkillTableData>();
		public Dictionary<int, NobTableData.ItemOptionTableData> ItemOptionDataDic = new Dictionary<int, NobTableData.ItemOptionTableData>();
		public Dictionary<int, NobTableData.ItemTableData> ItemDataDic = new Dictionary<int, NobTableData.ItemTableData>();
		public List<NobTableData.ItemEnchantData> ItemEnchantList = new List<NobTableData.ItemEnchantData>();
		public List<NobTableData.ItemMainEnchantData> ItemMainEnchantList = new List<NobTableData.ItemMainEnchantData>();
		public List<NobTableData.ItemSetData> ItemSetList = new List<NobTableData.ItemSetData>();
		public Dictionary<int, NobTableData.ActInfoData> ActInfoDataDic = new Dictionary<int, NobTableData.ActInfoData>();
		public Dictionary<int, NobTableData.CharExpData> CharExpDic = new Dictionary<int, NobTableData.CharExpData>();
		public Dictionary<int, NobTableData.CharCostTableData> CharCostDic = new Dictionary<int, NobTableData.CharCostTableData>();
		public List<NobTableData.DialogueTableData> DialogueList = new List<NobTableData.DialogueTableData>();
		public List<NobTableData.RewardTableData> RewardList = new List<NobTableData.RewardTableData>();
		public Dictionary<int, NobTableData.AccountTableData> AccountDic = new Dictionary<int, NobTableData.AccountTableData>();
		public Dictionary<int, NobTableData.RewardRankingData> RewardRankingDic = new Dictionary<int, NobTableData.RewardRankingData>();
		public Dictionary<int, NobTableData.ShopTableData> ShopDic = new Dictionary<int, NobTableData.ShopTableData>();
		public Dictionary<int, NobTableData.PVPLeagueInfoData> PVPLeagueInfoDic = new Dictionary<int, NobTableData.PVPLeagueInfoData>();
		public Dictionary<int, NobTableData.PlayerSkillTableData> PlayerSkillDic = new Dictionary<int, NobTableData.PlayerSkillTableData>();
		public Dictionary<int, NobTableData.ChoiceTableData> ChoiceDic = new Dictionary<int, NobTableData.ChoiceTableData>();
		public Dictionary<int, NobTableData.LoadingTableData> LoadingDic = new Dictionary<int, NobTableData.LoadingTableData>();
		public Dictionary<int, NobTableData.TrapTableData> TrapDic = new Dictionary<int, NobTableData.TrapTableData>();
		public Dictionary<int, NobTableData.AttendTableData> AttendRewardDic = new Dictionary<int, NobTableData.AttendTableData>();
		public Dictionary<int, NobTableData.QuestTableData> QuestDic = new Dictionary<int, NobTableData.QuestTableData>();
		public Dictionary<int, NobTableData.GuildLevelData> GuildDic = new Dictionary<int, NobTableData.GuildLevelData>();
		public Dictionary<int, NobTableData.GuildAttendData> GuildAttendDic = new Dictionary<int, NobTableData.GuildAttendData>();
		public Dictionary<int, NobTableData.TutorialTableData> TutorialDic = new Dictionary<int, NobTableData.TutorialTableData>();
		public List<NobTableData.HelpTableData> HelpDataList = new List<NobTableData.HelpTableData>();
		public Dictionary<int, NobTableData.SkillEnchantData> SkillEnchantDic = new Dictionary<int, NobTableData.SkillEnchantData>();
		public Dictionary<int, NobTableData.StoryStarTable> StoryStarRewardDic = new Dictionary<int, NobTableData.StoryStarTable>();
		public Dictionary<int, NobTableData.AccountBuffTableData> AccountBuffDic = new Dictionary<int, NobTableData.AccountBuffTableData>();
		public List<NobTableData.RewardScoreTableData> RewardScoreList = new List<NobTableData.RewardScoreTableData>();
		public List<NobTableData.WorldBossRewardTableData> WorldBossReward_list = new List<NobTableData.WorldBossRewardTableData>();
		public List<NobTableData.BlasonTableData> Blason_list = new List<NobTableData.BlasonTableData>();
		public Dictionary<int, NobTableData.EventAttendTableData> EventAttendDic = new Dictionary<int, NobTableData.EventAttendTableData>();
		public Dictionary<int, NobTableData.CollectTableData> CollectDic = new Dictionary<int, NobTableData.CollectTableData>();
		public Dictionary<int, NobTableData.AccessEventTableData> AccessEventDic = new Dictionary<int, NobTableData.AccessEventTableData>();
		public Dictionary<int, NobTableData.AchieveEventTableData> AchieveEventDic = new Dictionary<int, NobTableData.AchieveEventTableData>();
		public Dictionary<int, NobTableData.GuildMonsterTableData> GuildRainMonsterDic = new Dictionary<int, NobTableData.GuildMonsterTableData>();
		public Dictionary<int, NobTableData.GuildRaidRewardTableData> GuildRaidRewardDic = new Dictionary<int, NobTableData.GuildRaidRewardTableData>();
		public Dictionary<int, NobTableData.CombinationTableData> CombinationDic = new Dictionary<int, NobTableData.CombinationTableData>();
		public Dictionary<int, NobTableData.CombIngreTableData> CombIngredientDic = new Dictionary<int, NobTableData.CombIngreTableData>();
		public Dictionary<int, NobTableData.GuildWarFormatTableData> GuildWarFormatDic = new Dictionary<int, NobTableData.GuildWarFormatTableData>();
		public Dictionary<int, NobTableData.CharacterImproveTableData> CharImproveDic = new Dictionary<int, NobTableData.CharacterImproveTableData>();
		public Dictionary<int, NobTableData.DayPackageTableData> DayPackageDic = new Dictionary<int, NobTableData.DayPackageTableData>();
		public List<NobTableData.AdventureTableData> Adventure_list = new List<NobTableData.AdventureTableData>();
		public Dictionary<int, NobTableData.AdventureConditionTableData> AdventureConditionDic = new Dictionary<int, NobTableData.AdventureConditionTableData>();
		public Dictionary<int, NobTableData.SubItemTableData> SubItemTableDataDic = new Dictionary<int, NobTableData.SubItemTableData>();
		public List<NobTableData.SubItemEnchantTableData> SubItemEnchantData_list = new List<NobTableData.SubItemEnchantTableData>();
		public Dictionary<int, NobTableData.SubItemUpgradeTableData> SubItemUpgradeTableDataDic = new Dictionary<int, NobTableData.SubItemUpgradeTableData>();
		public List<NobTableData.LocaleData> LocaleList = new List<NobTableData.LocaleData>();
		public List<NobTableData.GuildWarBuffData> GuildWarBuffList = new List<NobTableData.GuildWarBuffData>();
		public List<NobTableData.BattleZoneTableData> BattleZoneList = new List<NobTableData.BattleZoneTableData>();
		public Dictionary<int, NobTableData.PowerWarfareLinkTableData> PowerWarfareLinkDic = new Dictionary<int, NobTableData.PowerWarfareLinkTableData>();
		public Dictionary<int, NobTableData.PowerWarfareBuffTableData> PowerWarfareBuffDic = new Dictionary<int, NobTableData.PowerWarfareBuffTableData>();
		public Dictionary<int, NobTableData.SoulFragmentData> SoulFragmentDic = new Dictionary<int, NobTableData.SoulFragmentData>();
		public Dictionary<int, NobTableData.CostumeTableData> CostumeDic = new Dictionary<int, NobTableData.CostumeTableData>();

		/// <summary>
		/// A missing resource logs an error and yields an empty TableChunk, so callers see empty
		/// tables instead of a null reference. Malformed JSON throws out of Instance and leaves
		/// ms_instance null, so the next access tries again.
		/// </summary>
		private static TableChunk Load()
		{
			TextAsset asset = ResourcesLoader.Load(CHUNK_PATH) as TextAsset;
			if (asset == null)
			{
				Debuger.LogError("not found table chunk : " + CHUNK_PATH);
				return new TableChunk();
			}

			JsonSerializerOptions options = new JsonSerializerOptions();
			// Every table here and every field in the row classes is a public field. Without this
			// option the serializer would skip them and leave all tables empty.
			options.IncludeFields = true;
			// Lets enum fields be written as member names in the JSON. Numeric values are still
			// accepted.
			options.Converters.Add(new JsonStringEnumConverter());
			return JsonSerializer.Deserialize<TableChunk>(asset.text, options);
		}
	}
}
