/*
 * Holds the game's static data tables in memory as int-keyed dictionaries and plain lists, and
 * fills them from one of two sources chosen by readType. In TABLE mode each loader parses a CSV
 * text resource row by row with CSVLoader; in BIN mode it takes the ready-made collection from the
 * TableChunk singleton. Load runs Init, then walks the entries built by CreateLoadList in their
 * fixed order, calling a loader only while its collection is still empty, and releases TableChunk
 * afterwards in BIN mode. Some loaders read tables filled earlier in that order, so the order is a
 * real dependency. ReplaceLocaleData is a separate later pass that registers locale strings with
 * LanguageManager, swaps text keys for translated text and links skills to their option rows. The
 * remaining public methods are lookups that either index a dictionary or scan a collection and
 * return the first or last match.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using UnityEngine;
using noblesse;
using dungeon.serializer;
using static noblesse.Define;
using System.Diagnostics;
using System.Linq;



/// <summary>
/// Every table field starts as an empty collection. Load_New treats a Count of 0 as "not loaded
/// yet", so a table whose source holds no rows stays empty and is tried again on each Load.
/// </summary>
public sealed class TableLoader {

	/// <summary>
	/// NONE is the field's default value, which Init replaces. TABLE makes every loader parse CSV
	/// text; BIN makes every loader adopt the matching TableChunk collection. No loader switch has
	/// a NONE case, so a loader run with NONE would leave its table untouched.
	/// </summary>
	public enum READ_TYPE
	{
		NONE,
		TABLE,
		BIN
	}

	/// <summary>
	/// Starts as NONE and becomes BIN in the constructor through Init. Code that wants CSV parsing
	/// must set TABLE before calling Load. Init only overwrites NONE, so a TABLE value set after
	/// construction survives the Init call inside Load.
	/// </summary>
	public READ_TYPE readType;

    /// <summary>
    /// Calls Init right away. Because readType is still NONE at this point, every new instance
    /// leaves the constructor with readType BIN and with m_TableChunk holding TableChunk.Instance.
    /// </summary>
    public TableLoader()
    {
        this.Init();
    }

    /// <summary>
    /// Assigned only by Init, on its NONE-to-BIN step, which the constructor always triggers. Every
    /// BIN branch reads its source collection from here.
    /// </summary>
    TableChunk m_TableChunk;

    /// <summary>
    /// In TABLE mode the loaders add rows into these existing collections. In BIN mode they replace
    /// the field with TableChunk's collection. A reference to the field taken before Load therefore
    /// still points at the collection that was in the field at that time.
    /// </summary>
    public Dictionary<int, NobTableData.CharExpData> CharExpDic = new Dictionary<int, NobTableData.CharExpData>();
    public Dictionary<int, NobTableData.CharCostTableData> CharCostDic = new Dictionary<int, NobTableData.CharCostTableData>();

	/// <summary>
	/// Returns this so calls can be chained. Once readType is anything but NONE this does nothing,
	/// so the repeated calls from the constructor and from Load neither reset the mode nor fetch
	/// TableChunk.Instance a second time.
	/// </summary>
	public TableLoader Init()
	{
		if (readType == READ_TYPE.NONE)
		{
            readType = READ_TYPE.BIN;
            m_TableChunk = TableChunk.Instance;
		}
		return this;
	}

	/// <summary>
	/// Works as a lap timer. It stops the stopwatch, logs the milliseconds since the last start or
	/// reset under in_name, then resets and restarts it, so each call reports only the time since
	/// the previous call. Example: two loaders taking 12 ms and 30 ms produce log lines ending in
	/// 12ms and 30ms, not 12ms and 42ms.
	/// </summary>
	public static void diffTime(Stopwatch in_sw, string in_name)
	{
		in_sw.Stop();
		Debuger.Log(in_name + ", " + in_sw.ElapsedMilliseconds.ToString() + "ms");
		in_sw.Reset();
		in_sw.Start();
	}

    /// <summary>
    /// Dictionaries are keyed by the row's own index column, usually stored as tableIndex. List
    /// fields hold rows that are identified by several columns or by position, and their getters
    /// scan them in file order.
    /// </summary>
    public Dictionary<int, NobTableData.CharTableData> CharDataDic = new Dictionary<int, NobTableData.CharTableData>();
    public Dictionary<int, NobTableData.MonsterData> MonsterDataDic = new Dictionary<int, NobTableData.MonsterData>();
    public List<NobTableData.MapSectorData> MapSectorDataList = new List<NobTableData.MapSectorData>();
    public Dictionary<int, NobTableData.SkillOptionTableData> SkillOptionTableDataDic = new Dictionary<int, NobTableData.SkillOptionTableData>();
    public Dictionary<int, NobTableData.SkillTableData> SkillTableDataDic = new Dictionary<int, NobTableData.SkillTableData>();
    public Dictionary<int, NobTableData.MapInfoData> MapInfoDataDic = new Dictionary<int, NobTableData.MapInfoData>();
    public Dictionary<int, NobTableData.ItemOptionTableData> ItemOptionDataDic = new Dictionary<int, NobTableData.ItemOptionTableData>();
    public Dictionary<int, NobTableData.ItemTableData> ItemDataDic = new Dictionary<int, NobTableData.ItemTableData>();
    public List<NobTableData.ItemEnchantData> ItemEnchantList = new List<NobTableData.ItemEnchantData>();
    public List<NobTableData.ItemMainEnchantData> ItemMainEnchantList = new List<NobTableData.ItemMainEnchantData>();
    public List<NobTableData.ItemSetData> ItemSetList = new List<NobTableData.ItemSetData>();
	public Dictionary<int, NobTableData.ActInfoData> ActInfoDataDic = new Dictionary<int, NobTableData.ActInfoData>();
    public List<NobTableData.DialogueTableData> DialogueList = new List<NobTableData.DialogueTableData>();
    public List<NobTableData.RewardTableData> RewardList = new List<NobTableData.RewardTableData>();
    public Dictionary<int, NobTableData.AccountTableData> AccountDic = new Dictionary<int, NobTableData.AccountTableData>();
    public Dictionary<int, NobTableData.RewardRankingData> RewardRankingDic = new Dictionary<int, NobTableData.RewardRankingData>();
    public Dictionary<int, NobTableData.ShopTableData> ShopDic = new Dictionary<int, NobTableData.ShopTableData>();
    public Dictionary<int, NobTableData.PVPLeagueInfoData> PVPLeagueInfoDic = new Dictionary<int, NobTableData.PVPLeagueInfoData>();
    public Dictionary<int, NobTableData.PlayerSkillTableData> PlayerSkillDic = new Dictionary<int, NobTableData.PlayerSkillTableData>();
    public Dictionary<int, NobTableData.LoadingTableData> LoadingDic = new Dictionary<int, NobTableData.LoadingTableData>();
    public Dictionary<int, NobTableData.ChoiceTableData> ChoiceDic = new Dictionary<int, NobTableData.ChoiceTableData>();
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
    public Dictionary<int, NobTableData.EventAttendTableData> EventAttendDic = new Dictionary<int, NobTableData.EventAttendTableData>();
    public Dictionary<int, NobTableData.CollectTableData> CollectDic = new Dictionary<int, NobTableData.CollectTableData>();
    public Dictionary<int, NobTableData.AccessEventTableData> AccessEventDic = new Dictionary<int, NobTableData.AccessEventTableData>();
    public Dictionary<int, NobTableData.AchieveEventTableData> AchieveEventDic = new Dictionary<int, NobTableData.AchieveEventTableData>();
    public Dictionary<int, NobTableData.GuildMonsterTableData> GuildRaidMonsterDic = new Dictionary<int, NobTableData.GuildMonsterTableData>();
    public Dictionary<int, NobTableData.GuildRaidRewardTableData> GuildRaidRewardDic = new Dictionary<int, NobTableData.GuildRaidRewardTableData>();
    public Dictionary<int, NobTableData.CombinationTableData> CombinationDic = new Dictionary<int, NobTableData.CombinationTableData>();
    public Dictionary<int, NobTableData.CombIngreTableData> CombIngredientDic = new Dictionary<int, NobTableData.CombIngreTableData>();
    public Dictionary<int, NobTableData.GuildWarFormatTableData> GuildWarFormatDic = new Dictionary<int, NobTableData.GuildWarFormatTableData>();
    public List<NobTableData.LocaleData> LocaleList = new List<NobTableData.LocaleData>();
    public List<NobTableData.GuildWarBuffData> GuildWarBuffList = new List<NobTableData.GuildWarBuffData>();
    public Dictionary<int, NobTableData.CharacterImproveTableData> CharImproveDic = new Dictionary<int, NobTableData.CharacterImproveTableData>();
    public Dictionary<int, NobTableData.DayPackageTableData> DayPackageDic = new Dictionary<int, NobTableData.DayPackageTableData>();
    public List<NobTableData.AdventureTableData> AdventureList = new List<NobTableData.AdventureTableData>();
    public Dictionary<int, NobTableData.AdventureConditionTableData> AdventureConditionDic = new Dictionary<int, NobTableData.AdventureConditionTableData>();
    public Dictionary<int, NobTableData.SubItemTableData> SubItemTableDataDic = new Dictionary<int, NobTableData.SubItemTableData>();
    public List<NobTableData.SubItemEnchantTableData> SubItemEnchantTableDataList = new List<NobTableData.SubItemEnchantTableData>();
    public Dictionary<int, NobTableData.SubItemUpgradeTableData> SubItemUpgradeTableDataDic = new Dictionary<int, NobTableData.SubItemUpgradeTableData>();
    public List<NobTableData.BattleZoneTableData> BattleZoneList = new List<NobTableData.BattleZoneTableData>();
    public Dictionary<int, NobTableData.PowerWarfareLinkTableData> PowerWarfareLinkDic = new Dictionary<int, NobTableData.PowerWarfareLinkTableData>();
    public Dictionary<int, NobTableData.PowerWarfareBuffTableData> PowerWarfareBuffDic = new Dictionary<int, NobTableData.PowerWarfareBuffTableData>();
    public Dictionary<int, NobTableData.SoulFragmentData> SoulFragmentDic = new Dictionary<int, NobTableData.SoulFragmentData>();
    public Dictionary<int, NobTableData.CostumeTableData> CostumeDic = new Dictionary<int, NobTableData.CostumeTableData>();
    public List<NobTableData.WorldBossRewardTableData> WorldBossRewardList = new List<NobTableData.WorldBossRewardTableData>();
    public List<NobTableData.BlasonTableData> BlasonList = new List<NobTableData.BlasonTableData>();


    /// <summary>
    /// isReRef true suppresses the per-table timing lines and adds a final pass that reports each
    /// table's row count. Init runs first so the mode is settled before any loader switches on
    /// readType.
    /// </summary>
    public void Load(bool isReRef = false)
    {
        this.Init();

        this.Load_New(isReRef);

        // Release runs only after every loader has taken its collection from TableChunk, which is
        // why it follows Load_New and happens only in BIN mode.
        if (readType == READ_TYPE.BIN)
            TableChunk.Release();
    }

    /// <summary>
    /// Two stopwatches are used. sw is lapped by diffTime after each table; allsw runs across the
    /// whole load to give the final total.
    /// </summary>
    void Load_New(bool isReRef)
    {
        Stopwatch sw = new Stopwatch();
        sw.Start();

        Stopwatch allsw = new Stopwatch();
        allsw.Start();


        // A fresh list is built on each call, so each entry's data is the collection in the field
        // right now. A table already filled by an earlier Load is skipped and only logged with its
        // existing count.
        List<dataform> loadList = CreateLoadList();
        foreach (dataform temp in loadList)
        {
            // temp.data is the collection captured when the list was built. A loader can assign a
            // different collection to the field, as every BIN branch does, so the count shown in
            // the timing line is read from the captured collection and not from the field after
            // loading.
            if (temp.data.Count.Equals(0))
            {
                temp.loadfunction(temp.name);
                if (isReRef == false)
                    diffTime(sw, temp.name + " : " + temp.data.Count);
            }
            else
            {
                Debuger.Log("exist " + temp.name + ".count : " + temp.data.Count);
            }
        }

        // The list is rebuilt here because the loaders may have replaced the fields, and only a
        // rebuilt list sees the current collections. Tables that are still empty are reported
        // through LogError; the others are logged with their row counts.
        if (isReRef == true)
        {
            loadList = CreateLoadList();
            foreach (dataform temp in loadList)
            {
                if (temp.data.Count == 0)
                {
                    UnityEngine.Debug.LogError(temp.name + ".count : " + temp.data.Count);
                }
                else
                {
                    Debuger.Log(temp.name + ".count : " + temp.data.Count);
                }
            }
        }

        // allsw is never lapped, so this total covers list building, every loader and, when
        // isReRef is true, the verification pass.
        Debuger.Log("****All Load : " + allsw.ElapsedMilliseconds.ToString() + "ms");
    }


    /// <summary>
    /// Binds a table's resource name, its collection (used only through ICollection.Count) and the
    /// loader delegate that fills it. data is a copy of the field's reference at creation time, not
    /// a live link to the field.
    /// </summary>
    public class dataform
    {
        public string name;
        public System.Collections.ICollection data;
        public Action<string> loadfunction;
    }
    /// <summary>
    /// The order here is the load order. MonsterTable and MapMonGenTable come before MapInfoTable
    /// because LoadMapInfo reads monsters and sectors. CharTable and SkillOptionTable come before
    /// Sw_SkillTable because LoadSubItemTableData resolves characters and skill options. Each name
    /// is passed to its loader as the resource file name, so in TABLE mode it must match the CSV
    /// asset under Table/CSV.
    /// </summary>
    public List<dataform> CreateLoadList()
    {
        List<dataform> LoadList = new List<dataform>();
        LoadList.Add(new dataform() { name = "CharExpTable", data = this.CharExpDic, loadfunction = this.LoadCharExp });
        LoadList.Add(new dataform() { name = "CharCostTable", data = this.CharCostDic, loadfunction = this.LoadCharCost });
        LoadList.Add(new dataform() { name = "CharTable", data = this.CharDataDic, loadfunction = this.LoadCharData });
        LoadList.Add(new dataform() { name = "MonsterTable", data = this.MonsterDataDic, loadfunction = this.LoadMonsterData });
        LoadList.Add(new dataform() { name = "MapMonGenTable", data = this.MapSectorDataList, loadfunction = this.LoadMapSector });
        LoadList.Add(new dataform() { name = "MapInfoTable", data = this.MapInfoDataDic, loadfunction = this.LoadMapInfo });
        LoadList.Add(new dataform() { name = "ActInfoTable", data = this.ActInfoDataDic, loadfunction = this.LoadAct });
        LoadList.Add(new dataform() { name = "SkillOptionTable", data = this.SkillOptionTableDataDic, loadfunction = this.LoadSkillOption });
        LoadList.Add(new dataform() { name = "SkillTable", data = this.SkillTableDataDic, loadfunction = this.LoadSkill });
        LoadList.Add(new dataform() { name = "ItemOptionTable", data = this.ItemOptionDataDic, loadfunction = this.LoadItemOption });
        LoadList.Add(new dataform() { name = "ItemDataTable", data = this.ItemDataDic, loadfunction = this.LoadItem });
        LoadList.Add(new dataform() { name = "ItemEnchantTable", data = this.ItemEnchantList, loadfunction = this.LoadItemEnchant });
        LoadList.Add(new dataform() { name = "ItemMainEnchantTable", data = this.ItemMainEnchantList, loadfunction = this.LoadItemMainEnchant });
        LoadList.Add(new dataform() { name = "ItemSetTable", data = this.ItemSetList, loadfunction = this.LoadItemSet });
        LoadList.Add(new dataform() { name = "DialogueTable", data = this.DialogueList, loadfunction = this.LoadDialogue });
        LoadList.Add(new dataform() { name = "RewardTable", data = this.RewardList, loadfunction = this.LoadReward });
        LoadList.Add(new dataform() { name = "AccountTable", data = this.AccountDic, loadfunction = this.LoadAccount });
        LoadList.Add(new dataform() { name = "RewardRanking", data = this.RewardRankingDic, loadfunction = this.LoadRewardRanking });
        LoadList.Add(new dataform() { name = "ShopTable", data = this.ShopDic, loadfunction = this.LoadShop });
        LoadList.Add(new dataform() { name = "PVPDataTable", data = this.PVPLeagueInfoDic, loadfunction = this.LoadPvpLeagueInfo });
        LoadList.Add(new dataform() { name = "PlayerSKillTable", data = this.PlayerSkillDic, loadfunction = this.LoadPlayerSkill });
        LoadList.Add(new dataform() { name = "LoadingTable", data = this.LoadingDic, loadfunction = this.LoadLoadingData });
        LoadList.Add(new dataform() { name = "TrapTable", data = this.TrapDic, loadfunction = this.LoadTrapData });
        LoadList.Add(new dataform() { name = "AttendTable", data = this.AttendRewardDic, loadfunction = this.LoadAttendRewardData });
        LoadList.Add(new dataform() { name = "QuestTable", data = this.QuestDic, loadfunction = this.LoadQuestDic });
        LoadList.Add(new dataform() { name = "GuildLevel", data = this.GuildDic, loadfunction = this.LoadGuildDic });
        LoadList.Add(new dataform() { name = "GuildAttendanceTable", data = this.GuildAttendDic, loadfunction = this.LoadGuildAttendDic });
        LoadList.Add(new dataform() { name = "ChoiceTable", data = this.ChoiceDic, loadfunction = this.LoadChoiceDic });
        LoadList.Add(new dataform() { name = "TutorialTable", data = this.TutorialDic, loadfunction = this.LoadTutorialDic });
        LoadList.Add(new dataform() { name = "HelpTable", data = this.HelpDataList, loadfunction = this.LoadHelpData });
        LoadList.Add(new dataform() { name = "SkillEnchant", data = this.SkillEnchantDic, loadfunction = this.LoadSkillEnchant });
        LoadList.Add(new dataform() { name = "StoryStarTable", data = this.StoryStarRewardDic, loadfunction = this.LoadStoryStar });
        LoadList.Add(new dataform() { name = "BuffTable", data = this.AccountBuffDic, loadfunction = this.LoadAccountBuff });
        LoadList.Add(new dataform() { name = "RewardScore", data = this.RewardScoreList, loadfunction = this.LoadRewardScore });
        LoadList.Add(new dataform() { name = "EventAttendTable", data = this.EventAttendDic, loadfunction = this.LoadEventAttendTableData });
        LoadList.Add(new dataform() { name = "CollectTable", data = this.CollectDic, loadfunction = this.LoadCollectTableData });
        LoadList.Add(new dataform() { name = "AccessEventTable", data = this.AccessEventDic, loadfunction = this.LoadAccessEventTableData });
        LoadList.Add(new dataform() { name = "AchieveEventTable", data = this.AchieveEventDic, loadfunction = this.LoadAchieveEventTableData });
        LoadList.Add(new dataform() { name = "GuildMonsterTable", data = this.GuildRaidMonsterDic, loadfunction = this.LoadGuildRaidMonsterTableData });
        LoadList.Add(new dataform() { name = "GuildRaidReward", data = this.GuildRaidRewardDic, loadfunction = this.LoadGuildRaidRewardTableData });
        LoadList.Add(new dataform() { name = "CombinationTable", data = this.CombinationDic, loadfunction = this.LoadCombinationTableData });
        LoadList.Add(new dataform() { name = "CombIngreTable", data = this.CombIngredientDic, loadfunction = this.LoadCombIngredientTableData });
        LoadList.Add(new dataform() { name = "StringLabel", data = this.LocaleList, loadfunction = this.LoadLocaleList });
        LoadList.Add(new dataform() { name = "GuildWarBuffTable", data = this.GuildWarBuffList, loadfunction = this.LoadGuildWarBuffList });
        LoadList.Add(new dataform() { name = "GuildWarFormat", data = this.GuildWarFormatDic, loadfunction = this.LoadGuildWarFormatTableData });
        LoadList.Add(new dataform() { name = "LabTable", data = this.CharImproveDic, loadfunction = this.LoadCharImproveTableData });
        LoadList.Add(new dataform() { name = "DatePackageTable", data = this.DayPackageDic, loadfunction = this.LoadDayPackageData });
        LoadList.Add(new dataform() { name = "Battlezone", data = BattleZoneList, loadfunction = this.LoadBattleZoneTableData });
        LoadList.Add(new dataform() { name = "AdventureTable", data = this.AdventureList, loadfunction = this.LoadAdventureData });
        LoadList.Add(new dataform() { name = "AdventureConditionTable", data = AdventureConditionDic, loadfunction = LoadAdventureConditionData });
        LoadList.Add(new dataform() { name = "Sw_SkillTable", data = SubItemTableDataDic, loadfunction = LoadSubItemTableData });
        LoadList.Add(new dataform() { name = "SoulweaponEnchantTable", data = SubItemEnchantTableDataList, loadfunction = LoadSubItemEnchantTableData });
        LoadList.Add(new dataform() { name = "SoulweaponUpgrade", data = SubItemUpgradeTableDataDic, loadfunction = LoadSubItemUpgradeTableData });
        LoadList.Add(new dataform() { name = "Battlezone", data = BattleZoneList, loadfunction = this.LoadBattleZoneTableData });
        LoadList.Add(new dataform() { name = "AreaWarLinkTable", data = PowerWarfareLinkDic, loadfunction = LoadPowerWarfareLinkData });
        LoadList.Add(new dataform() { name = "AreaWarBuffTable", data = PowerWarfareBuffDic, loadfunction = LoadPowerWarfareBuffData });
        LoadList.Add(new dataform() { name = "SoulFragmentData", data = SoulFragmentDic, loadfunction = LoadSoulFragmentData });
        LoadList.Add(new dataform() { name = "CostumeTable", data = CostumeDic, loadfunction = LoadCostumeTableData });
        LoadList.Add(new dataform() { name = "BossRaidReward", data = WorldBossRewardList, loadfunction = LoadWorldBossReward });
        LoadList.Add(new dataform() { name = "BlasonTable", data = BlasonList, loadfunction = LoadBlasonData });
        return LoadList;
    }


    /// <summary>
    /// Returns the raw bytes of the binary TextAsset found under Table/bin, or null when
    /// GetTextAsset finds nothing.
    /// </summary>
    private byte[] ReadMsgPack(string fileName)
	{
		byte[] bytes = null;
		UnityEngine.TextAsset binAsset = GetTextAsset(fileName);
		if( binAsset != null )
		{
			bytes = binAsset.bytes;
		}
		
		return bytes;
	}

	/// <summary>
	/// Loads Table/CSV/ plus fileName through ResourcesLoader and returns its text. A missing
	/// resource yields string.Empty, which is still handed to CSVLoader.Load; every loader treats a
	/// false result from Load as a missing table, logs it and returns with the table unchanged.
	/// </summary>
	private string GetCsvStrings(string fileName)
	{
		string csvStrings = string.Empty;

		UnityEngine.Object obj = ResourcesLoader.Load("Table/CSV/" + fileName );

		if( obj != null )
			csvStrings = ((UnityEngine.TextAsset)obj).text;
		
		return csvStrings;
	}

	/// <summary>
	/// Uses an as-cast, so a resource at this path that is not a TextAsset yields null, the same
	/// result as a missing one.
	/// </summary>
	private UnityEngine.TextAsset GetTextAsset(string fileName)
	{
		UnityEngine.TextAsset asset = null;
		
		UnityEngine.Object obj = ResourcesLoader.Load ("Table/bin/" + fileName);
		
		if (obj != null)
			asset = obj as TextAsset;
		
		return asset;
	}
	
	/// <summary>
	/// Splits a slash-separated cell into floats, one per token. A token that float.TryParse
	/// rejects (it parses with the current culture) becomes 0, so the array length always equals
	/// the token count. Examples: "0.2/0.5/1" gives {0.2, 0.5, 1}; "" gives {0}; "a/3" gives {0,
	/// 3}. str must not be null because Split is called on it directly.
	/// </summary>
	private static float[] getFloatsFromString( string str )
	{
		string[] split = str.Split('/');
		float[] values = new float[split.Length];
		for( int i=0; i<split.Length; ++i )
		{
			float token = 0;
			float.TryParse( split [i], out token );
			values[ i ] = token;
		}
		return values;
	}

	/// <summary>
	/// Integer counterpart of getFloatsFromString with the same rules. "10/20" gives {10, 20}, ""
	/// gives {0}, and a bad token such as "x" becomes 0 in its position.
	/// </summary>
	private static int [] getIntsFromString( string str )
	{
		string[] split = str.Split('/');
		int[] values = new int[split.Length];
		for( int i=0; i<split.Length; ++i )
		{
			int token = 0;
			int.TryParse( split[i], out token );
			values[ i ] = token;
		}
		return values;
	}
	
	/// <summary>
	/// True when MapSectorDataList has a sector with this map and sector index that holds a wave
	/// whose waveIdx equals waveIdx. It compares the stored wave's own waveIdx, not the dictionary
	/// key. LoadMapSector stores each wave under its waveIdx, so the two agree for CSV-built data.
	/// </summary>
	private bool isExistSectorData(int mapIdx, int sectorIdx, int waveIdx)
	{
		foreach (NobTableData.MapSectorData data in MapSectorDataList)
		{
			if (data.mapIndex.Equals(mapIdx) && data.sectorIndex.Equals(sectorIdx))
			{
				SerializableCollections.SerializableDictionary<int, NobTableData.MapWaveData> list = data.waveDic;
				foreach (KeyValuePair<int, NobTableData.MapWaveData> waveItr in list)
				{
					if (waveItr.Value.waveIdx.Equals(waveIdx))
					{
						return true;
					}
				}
			}
		}
		
		return false;
	}
	
	#region  LoadData
	/// <summary>
	/// All loaders share one shape: TABLE parses the named CSV into the existing field, and BIN
	/// adopts TableChunk's collection. In this loader a repeated Ch_Index is logged and the later
	/// row is dropped, so the first row in the file wins.
	/// </summary>
	private void LoadCharData(string fileName)
	{
		switch (readType) {
		case READ_TYPE.TABLE:
		{
			string data = GetCsvStrings(fileName);
			
			CSVLoader loader = new CSVLoader();
			if (loader.Load (data, ',') == false) {
				
				UnityEngine.Debug.Log (fileName + " data not found!");
				return;
			}
			
			// ReadValue takes a column name, a row number and the fallback value passed as its
			// third argument. The fallbacks chosen here (0, null or false) are what the row holds
			// for a cell that yields no value.
			for (int i = 0; i < loader.Rows; i++) {
				NobTableData.CharTableData item = new NobTableData.CharTableData();
				
				item.tableIndex = loader.ReadValue<int>("Ch_Index", i, 0);
				item.category = loader.ReadValue<int>("CT_category", i, 0);
				item.groupIndex = loader.ReadValue<int>("CT_groupID", i, 0);
				item.name = loader.ReadValue<string>("CT_name", i, null);
				item.modelPath = loader.ReadValue<string>("CT_model", i, null);
	            item.basePath = loader.ReadValue<string>("CT_basicModel", i, null);
				item.atlasName = loader.ReadValue<string>("CT_atlas", i, null);
				item.isThrow = loader.ReadValue("CT_isThrow", i, false);
				item.value = loader.ReadValue<int>("CT_value", i, 0);
                item.maxValue = loader.ReadValue<int>("CT_maxValue", i, 0);
				item.maxLv = loader.ReadValue<int>("CT_maxLv", i, 0);
				item.nextIndex = loader.ReadValue<int>("CT_nextIndex", i, 0);
                item.wakeIndex1 = loader.ReadValue<int>("CT_wakeIndex1", i, 0);
                item.wakeIndex2 = loader.ReadValue<int>("CT_wakeIndex2", i, 0);
				// CT_type packs two enums into one number: the value divided by 100 gives
				// CHAR_TYPE, and the remainder gives CHAR_SUB_TYPE. Example: 305 gives mainType 3
				// and subType 5; 12 gives mainType 0 and subType 12.
				int type = loader.ReadValue<int>("CT_type", i, 0);
				int mainType = type / 100;	int subType = type % 100;
				item.mainType = (NobDefine.CHAR_TYPE)mainType;		item.subType = (NobDefine.CHAR_SUB_TYPE)subType;
			
				item.maxHp = loader.ReadValue<float>("CT_hp", i, 0);
				item.addHp = loader.ReadValue<float>("CT_addhp", i, 0);
				item.atk = loader.ReadValue<float>("CT_atk", i, 0);
				item.addAtk = loader.ReadValue<float>("CT_addatk", i, 0);
				item.def = loader.ReadValue<float>("CT_def", i, 0);
				item.addDef = loader.ReadValue<float>("CT_adddef", i, 0);
				item.dod = loader.ReadValue<float>("CT_agi", i, 0);
				item.hit = loader.ReadValue<float>("CT_acc", i, 0);
				item.cri = loader.ReadValue<float>("CT_cri", i, 0);
				item.criDmg = loader.ReadValue<float>("CT_cridmg", i, 0);
				item.aspPoint = loader.ReadValue<int>("CT_atksp", i, 0);
				item.asp = loader.ReadValue<float>("CT_asp", i, 0);
				item.pen = loader.ReadValue<float>("CT_pen", i, 0);
				item.moveSpeed = loader.ReadValue<float>("CT_moveSpeed", i, 0);
				item.colRadius = loader.ReadValue<float>("CT_colRadius", i, 0);
				item.mass = loader.ReadValue<float>("CT_mass", i, 0);
				item.searchRange = loader.ReadValue<float>("CT_searchRange", i, 0);
				item.attackRange = loader.ReadValue<float>("CT_attackRange", i, 0);
				item.coIndex = loader.ReadValue<int>("CT_coIndex", i, 0);
				// CT_CollIndex is a slash list handed to getIntsFromString. "10/20" yields {10,
				// 20}, and an empty cell yields a single 0 entry.
				item.collectIndexs = getIntsFromString(loader.ReadValue<string>("CT_CollIndex", i, null));
				
				// Only non-zero skill columns create entries. A slot with no skill is therefore
				// absent from skillDic rather than stored as 0, and callers must test for the key
				// before reading it.
				item.skillDic = new NobTableData.CharTableData.customDic();
				int skillIdx = loader.ReadValue<int>("CT_skLeader", i, 0);
				if( skillIdx.Equals(0) == false )
				{
					item.skillDic.Add(NobDefine.SKILL_TYPE.Leader, skillIdx);
				}
				skillIdx = loader.ReadValue<int>("CT_skPassive1", i, 0);
				if( skillIdx.Equals(0) == false )
				{
					item.skillDic.Add(NobDefine.SKILL_TYPE.Passive1, skillIdx);
				}
				skillIdx = loader.ReadValue<int>("CT_skPassive2", i, 0);
				if( skillIdx.Equals(0) == false )
				{
					item.skillDic.Add(NobDefine.SKILL_TYPE.Passive2, skillIdx);
				}
				skillIdx = loader.ReadValue<int>("CT_sk1Index", i, 0);
				if( skillIdx.Equals(0) == false )
				{
					item.skillDic.Add(NobDefine.SKILL_TYPE.Active1, skillIdx);
				}
				skillIdx = loader.ReadValue<int>("CT_skExtIndex", i, 0);
				if( skillIdx.Equals(0) == false )
				{
					item.skillDic.Add(NobDefine.SKILL_TYPE.Extreme, skillIdx);
				}
                skillIdx = loader.ReadValue<int>("CT_wakeSkill", i, 0);
                if (skillIdx.Equals(0) == false)
                {
                    item.skillDic.Add(NobDefine.SKILL_TYPE.Awaken, skillIdx);
                }

				// Each timing and allocation array takes its length from its own cell. Two arrays
				// from the same row need not be the same length unless the table data keeps them
				// so.
				item.atk1Time = getFloatsFromString( loader.ReadValue<string>( "CT_attack1Time", i, null ) );
				item.atk2Time = getFloatsFromString (loader.ReadValue<string>("CT_attack2Time", i, null));
				item.atk1Rate = getFloatsFromString( loader.ReadValue<string>( "CT_attack1allocation", i, null ) );
				item.atk2Rate = getFloatsFromString (loader.ReadValue<string>("CT_attack2allocation", i, null));
				
				item.season = loader.ReadValue<int>("CT_season", i, 0);
				item.desc = loader.ReadValue<string>("CT_Desc", i, null);
                item.facePositionX = loader.ReadValue<int>("CT_FacePositionX", i, 0);
                item.facePositionY = loader.ReadValue<int>("CT_FacePositiony", i, 0);
                item.lobbyMent = loader.ReadValue<string>("CT_LobbyMent", i, null);
                item.bossMent = loader.ReadValue<string>("CT_DungeonMent", i, null);
                // CT_wakeType is read as an int and cast. A cell with no value gives 0, the
                // AWAKE_TYPE whose numeric value is 0.
                item.wakenType = (NobDefine.AWAKE_TYPE)loader.ReadValue<int>("CT_wakeType", i, 0);

				if (CharDataDic.ContainsKey (item.tableIndex) == true) {
					Debuger.LogError (fileName + ": has duplicated index: " + item.tableIndex);
					continue;
				} else {
					CharDataDic.Add (item.tableIndex, item);
				}
			}
		}
			break;
		case READ_TYPE.BIN:
			// The BIN branch replaces the field with TableChunk's dictionary instead of copying
			// into it. Rows already in CharDataDic are not carried over.
			CharDataDic = m_TableChunk.CharDataDic;
			break;
		}
	}
	
	/// <summary>
	/// Reads monster rows that point at a character row by MT_charIndex and add skill slots and
	/// stat multipliers. A repeated MT_index is logged and the later row dropped.
	/// </summary>
	private void LoadMonsterData(string fileName)
	{
		switch (readType) {
		case READ_TYPE.TABLE:
		{
			string data = GetCsvStrings(fileName);
			
			CSVLoader loader = new CSVLoader();
			if (loader.Load (data, ',') == false) {
				
				UnityEngine.Debug.Log (fileName + " data not found!");
				return;
			}
			
			for (int i = 0; i < loader.Rows; i++) {
				NobTableData.MonsterData item = new NobTableData.MonsterData();
				
				item.tableIndex = loader.ReadValue<int>("MT_index", i, 0);
				item.charIndex = loader.ReadValue<int>("MT_charIndex", i, 0);
				item.type = loader.ReadValue<MONSTER_TYPE>("MT_type", i, MONSTER_TYPE.NORMAL);

				item.sk1Index = loader.ReadValue<int>("MT_skillindex", i, 0);
				item.sk1Enchant = loader.ReadValue<int>("MT_skillLv", i, 0);
				item.sk1CoolTime = loader.ReadValue<float>("MT_skillCool", i, 0);
				item.sk1WatiTime = loader.ReadValue<float>("MT_Skill1_StartTime", i, 0);
                item.sk2Index = loader.ReadValue<int>("MT_skillindex2", i, 0);
                item.sk2Enchant = loader.ReadValue<int>("MT_skillLv2", i, 0);
                item.sk2CoolTime = loader.ReadValue<float>("MT_skillCool2", i, 0);
                item.sk2WatiTime = loader.ReadValue<float>("MT_Skill2_StartTime", i, 0);
				item.skPs1Index = loader.ReadValue<int>("MT_PskillIndex", i, 0);
				item.skPs1Enchant = loader.ReadValue<int>("MT_PskillLv", i, 0);
                item.skPs2Index = loader.ReadValue<int>("MT_PskillIndex2", i, 0);
                item.skPs2Enchant = loader.ReadValue<int>("MT_PskillLv2", i, 0);
                item.skAwakeIndex = loader.ReadValue<int>("MT_PskillIndex3", i, 0);
                item.skAwakeEnchant = loader.ReadValue<int>("MT_PskillLv3", i, 0);
				item.skExIndex = loader.ReadValue<int>("MT_Exskillindex", i, 0);
				item.skExEnchant = loader.ReadValue<int>("MT_skillEXLv", i, 0);
				item.skExCoolTime = loader.ReadValue<float>("MT_skillExCool", i, 0);
				item.skExWaitTime = loader.ReadValue<float>("MT_ExSkill_StartTime", i, 0);

				// Every stat type gets an entry even when its rate cell is empty, so statRateList
				// holds the same eleven keys for every monster and lookups by these types never
				// miss.
				item.statRateList = new NobTableData.MonsterData.customDic();
				item.statRateList.Add(NobDefine.CHAR_STAT_TYPE.HealthPoint, loader.ReadValue <float>("MT_HPRate", i, 0));
				item.statRateList.Add(NobDefine.CHAR_STAT_TYPE.Attack, loader.ReadValue <float>("MT_atkRate", i, 0));
				item.statRateList.Add(NobDefine.CHAR_STAT_TYPE.Defence, loader.ReadValue <float>("MT_defRate", i, 0));
				item.statRateList.Add(NobDefine.CHAR_STAT_TYPE.Dodge, loader.ReadValue <float>("MT_agiRate", i, 0));
				item.statRateList.Add(NobDefine.CHAR_STAT_TYPE.Hit, loader.ReadValue <float>("MT_accRate", i, 0));
				item.statRateList.Add(NobDefine.CHAR_STAT_TYPE.Critical, loader.ReadValue <float>("MT_criRate", i, 0));
				item.statRateList.Add(NobDefine.CHAR_STAT_TYPE.IncreaseCriticalDamage, loader.ReadValue <float>("MT_cridmgRate", i, 0));
				item.statRateList.Add(NobDefine.CHAR_STAT_TYPE.AttackSpeed, loader.ReadValue <float>("MT_aspRate", i, 0));
				item.statRateList.Add(NobDefine.CHAR_STAT_TYPE.Penetarte, loader.ReadValue <float>("MT_penRate", i, 0));
				item.statRateList.Add(NobDefine.CHAR_STAT_TYPE.MoveSpeed, loader.ReadValue <float>("MT_speedRate", i, 0));
				item.statRateList.Add(NobDefine.CHAR_STAT_TYPE.CoolTimeRate, loader.ReadValue <float>("MT_CoolTime", i, 0));
				
				if (MonsterDataDic.ContainsKey (item.tableIndex) == true) {
					Debuger.LogError (fileName + ": has duplicated index: " + item.tableIndex);
					continue;
				} else {
					MonsterDataDic.Add (item.tableIndex, item);
				}
			}
		}
			break;
		
		case READ_TYPE.BIN:
			MonsterDataDic = m_TableChunk.MonsterDataDic;
			break;
		}
	}
	
	/// <summary>
	/// Each CSV row describes one wave. Rows are grouped into one MapSectorData per (map, sector)
	/// pair, each holding its waves keyed by wave index. Rows need not be sorted: a row for a pair
	/// seen before is merged into that sector after a linear search of MapSectorDataList.
	/// </summary>
	private void LoadMapSector(string fileName)
	{
		switch (readType) 
		{
		case READ_TYPE.TABLE:
		{
			string data = GetCsvStrings(fileName);
			
			CSVLoader loader = new CSVLoader();
			if (loader.Load (data, ',') == false) {
				
				UnityEngine.Debug.Log (fileName + " data not found!");
				return;
			}
			
			for (int i = 0; i < loader.Rows; i++) {
				int mapIdx = loader.ReadValue<int>("Gen_Map_index", i, 0);
				int sectorIdx = loader.ReadValue<int>("Gen_SEC_index", i, 0);
				
				int waveIdx = loader.ReadValue<int>("Gen_Wave_index", i, 0);
				NobTableData.MapWaveData wave = new NobTableData.MapWaveData();
				wave.waveIdx = waveIdx;
				wave.type = loader.ReadValue<NobDefine.WAVE_TYPE>("Gen_Type", i, NobDefine.WAVE_TYPE.None);
				wave.typeValue = loader.ReadValue<int>("Gen_TypeValue", i, 0);
				wave.monLevel = loader.ReadValue<int>("Gen_MonsterLv", i, 0);

				// Monster slots are read from Gen_Monster1 up to WAVE_MON_COUNT_MAX. Empty or zero
				// slots are skipped, but the slot number stays the key. Example: a wave with
				// monsters only in slots 1 and 3 ends up with keys 1 and 3, not 1 and 2.
				for (int j = 1; j <= NobDefine.Constant.WAVE_MON_COUNT_MAX; j++)
				{
					int monIdx = loader.ReadValue<int>("Gen_Monster" + j, i, 0);
					if (monIdx.Equals(0))
						continue;
					
					wave.monList.Add(j, monIdx);
				}
				
				// sectorCheck stays true only when no sector with this map and sector index exists
				// yet. In that case a new sector is created with this wave as its first entry. A
				// repeated (map, sector, wave) triple is logged and the later row ignored.
				bool sectorCheck = true;
				foreach (NobTableData.MapSectorData sector in MapSectorDataList)
				{
					if (sector.mapIndex.Equals(mapIdx) && sector.sectorIndex.Equals(sectorIdx))
					{
						if( !sector.waveDic.ContainsKey( waveIdx ) )
						{
							sector.waveDic.Add( waveIdx, wave );
						}
						else
							UnityEngine.Debug.LogError("MapMonGenTable has duplecated data : " + mapIdx + ", " + sectorIdx + ", " + waveIdx );
						sectorCheck = false;
						break;
					}
				}
				if (sectorCheck)
				{
					NobTableData.MapSectorData newData = new NobTableData.MapSectorData();
					newData.mapIndex = mapIdx;
					newData.sectorIndex = sectorIdx;
					newData.waveDic = new NobTableData.MapSectorData.customDic();
					newData.waveDic.Add(waveIdx, wave);
					MapSectorDataList.Add(newData);
				}
			}
		}
			break;
		case READ_TYPE.BIN:
			MapSectorDataList = m_TableChunk.MapSectorDataList;
			break;
		}
	}

	/// <summary>
	/// Needs MapSectorDataList and MonsterDataDic loaded first, which the order in CreateLoadList
	/// provides. Besides copying columns, it attaches each map's sectors, picks a boss monster and,
	/// after all rows are read, links stages forward through nextIndex.
	/// </summary>
	private void LoadMapInfo(string fileName)
	{
		switch (readType) 
		{
		case READ_TYPE.TABLE:
		{
			string data = GetCsvStrings(fileName);
			
			CSVLoader loader = new CSVLoader();
			if (loader.Load (data, ',') == false) {
				
				UnityEngine.Debug.Log (fileName + " data not found!");
				return;
			}
			
			for (int i = 0; i < loader.Rows; i++) {
				NobTableData.MapInfoData item = new NobTableData.MapInfoData();
				
				item.tableIndex = loader.ReadValue<int>("MI_stageIndex", i, 0);
                item.mode = loader.ReadValue<noblesse.Define.DungeonMode>("MI_ModeIndex", i, 0);
                item.groupIndex = loader.ReadValue<int>("MI_GroupIndex", i, 0);
                item.stageIndex = loader.ReadValue<int>("MI_serial", i, 0);
                item.prevIndex = loader.ReadValue<int>("MI_clearIndex", i, 0);
                item.energyUse = loader.ReadValue<int>("MI_energyUse", i, 0);
                item.rewardAccountExp = loader.ReadValue<int>("MI_acExp", i, 0);
                item.rewardCharacterExp = loader.ReadValue<int>("MI_chExp", i, 0);
                item.rewardGold = loader.ReadValue<int>("MI_gold", i, 0);
                item.rewardIndex = loader.ReadValue<int>("MI_rewIndex", i, 0);
                item.rewardAmount = loader.ReadValue<int>("MI_rewAmount", i, 0);
                item.rewardAddIndex = loader.ReadValue<int>("MI_rewAddIndex", i, 0);
                item.monsterAmount = loader.ReadValue<int>("MI_MonsterAmount", i, 0);

                item.mapName = loader.ReadValue<string>("MI_name", i, null);
                item.mapPath = loader.ReadValue<string>("MI_mapObjectName", i, null);
                item.sceneName = loader.ReadValue<string>("MI_sceneFileName", i, null);
                item.nextMapPath = loader.ReadValue<string>("MI_NextMapObject", i, null);
                item.nextSceneName = loader.ReadValue<string>("MI_NextScene", i, null);
                item.mapPosPath = loader.ReadValue<string>("MI_mapPos", i, null);

                item.moveType = loader.ReadValue<NobDefine.MAP_MOVE_TYPE>("MI_moveType", i, NobDefine.MAP_MOVE_TYPE.NONE);

                item.dialogueType = loader.ReadValue<int>("MI_DialogueType", i, 0);
                item.startDialogue = loader.ReadValue<int>("MI_DialgueStart", i, 0);
                item.endDialogue = loader.ReadValue<int>("MI_DialgueEnd", i, 0);

                item.boxID_1 = loader.ReadValue<int>("MI_BoxID1", i, 0);
                item.boxID_2 = loader.ReadValue<int>("MI_BoxID2", i, 0);
                item.boxID_3 = loader.ReadValue<int>("MI_BoxID3", i, 0);
                item.boxID_4 = loader.ReadValue<int>("MI_BoxID4", i, 0);

                item.boxReward_1 = loader.ReadValue<int>("MI_BoxReward1", i, 0);
                item.boxReward_2 = loader.ReadValue<int>("MI_BoxReward2", i, 0);
                item.boxReward_3 = loader.ReadValue<int>("MI_BoxReward3", i, 0);
                item.boxReward_4 = loader.ReadValue<int>("MI_BoxReward4", i, 0);

                item.EvolutionReward = loader.ReadValue<int>("MI_RewEvolve", i, 0);
                item.EvolutionRewardCount = loader.ReadValue<int>("MI_RewEvolveCount", i, 0);
                item.dummyLevel = loader.ReadValue<int>("MI_friendLevel", i, 0);
				// The loop runs exactly once and reads only MI_friend1. Its value is added even
				// when it is 0, so every map row gets exactly one dummyList entry from here.
				for (int j = 1; j <= 1; j++)
				{
					int dummyIndex = loader.ReadValue<int>("MI_friend" + j, i, 0);
					item.dummyList.Add( dummyIndex );
				}
                item.stageIconCover = loader.ReadValue<int>("MI_StageIconCover", i, 0);
                // MI_BossPortrait is read as an integer flag; only the exact value 1 turns
                // showBossIcon on, and any other value leaves it false.
                item.showBossIcon = loader.ReadValue<int>("MI_BossPortrait", i, 0).Equals(1);
                item.stageTitle = loader.ReadValue<string>("MI_StageTitleTxt", i, null);
                item.stageStory = loader.ReadValue<string>("MI_StageExTxt", i, null);
                item.point = loader.ReadValue<int>("MI_Point", i, 0);

                // sectorDic is keyed by sector index. A map with no sector rows is logged and
                // keeps an empty sectorDic, but it is still added to MapInfoDataDic.
                item.sectorDic = new NobTableData.MapInfoData.customDic();
				List<NobTableData.MapSectorData> sectorList = GetMapSectorDataList(item.tableIndex);
				if (sectorList.Count.Equals(0))
				{
					Debuger.LogError("not found sector data : " + item.tableIndex);
				}
				for (int j = 0; j < sectorList.Count; j++)
				{
					item.sectorDic.Add(sectorList[j].sectorIndex, sectorList[j]);
				}

				// A repeated MI_stageIndex is logged and skipped before the boss search runs. The
				// map that was added first keeps its data.
				if (MapInfoDataDic.ContainsKey (item.tableIndex) == true) {
					Debuger.LogError (fileName + ": has duplicated index: " + item.tableIndex);
					continue;
				} else {
					List<NobTableData.MapSectorData> sectorDataList = GetMapSectorDataList(item.tableIndex);
					bool found = false;
					// The boss search walks sectors, their waves and their monster slots in
					// enumeration order, and stops at the first monster whose MonsterData type is
					// BOSS. The found flags break the three nested loops. BossIndex keeps its
					// default when no boss is found. A monster index missing from MonsterDataDic
					// is logged and skipped.
					for (int k = 0; k < sectorDataList.Count; k++)
					{
						foreach (KeyValuePair<int, NobTableData.MapWaveData> lItem in sectorDataList[k].waveDic)
						{
						    foreach( KeyValuePair<int, int> monDic in lItem.Value.monList )
							{
								int monIdx = monDic.Value;
								if (monIdx == 0)
								{
									continue;
								}
								NobTableData.MonsterData monData = GetMonsterData(monIdx);
								if (monData == null)
								{
									Debuger.LogError(item.tableIndex + " has sector data, but not found monster table : " + monIdx);
									continue;
								}
								if (monData.type.Equals(MONSTER_TYPE.BOSS))
								{
									item.BossIndex = monIdx;
									found = true;
									break;
								}
							}
							if (found)
								break;
						}
						if (found)
							break;
					}
					
					MapInfoDataDic.Add (item.tableIndex, item);
				}
			}


			// Second pass over all maps. For story and event maps, the map named by prevIndex gets
			// its nextIndex set to this map. Example: stage 1002 with prevIndex 1001 sets map
			// 1001's nextIndex to 1002. This runs after every row is added because a previous
			// stage may appear later in the file. A prevIndex with no matching map is ignored, so
			// first stages with prevIndex 0 change nothing.
			foreach( KeyValuePair <int, NobTableData.MapInfoData> item in MapInfoDataDic )
			{
				NobTableData.MapInfoData info = item.Value;
                if (info.mode == noblesse.Define.DungeonMode.STORY_MODE || info.mode == noblesse.Define.DungeonMode.STORY_MODE || 
					info.mode == noblesse.Define.DungeonMode.EVENT_MODE)
				{
					if( MapInfoDataDic.ContainsKey( info.prevIndex ) )
					{
						MapInfoDataDic [ info.prevIndex ].nextIndex = info.tableIndex;
					}
				}
			}
		}
			break;
		case READ_TYPE.BIN:
			MapInfoDataDic = m_TableChunk.MapInfoDataDic;
			break;
		}
	}
	
	/// <summary>
	/// A repeated SK_OptionIndex is logged and the later row dropped. The reference value, duration
	/// and probability go through setter methods rather than plain assignment, so any conversion
	/// they apply is done inside SkillOptionTableData.
	/// </summary>
	private void LoadSkillOption(string fileName)
	{
		switch (readType) {
		case READ_TYPE.TABLE:
		{
			string data = GetCsvStrings(fileName);
			
			CSVLoader loader = new CSVLoader();
			if (loader.Load (data, ',') == false) {
				
				UnityEngine.Debug.Log (fileName + " data not found!");
				return;
			}
			
			for (int i = 0; i < loader.Rows; i++) {
				NobTableData.SkillOptionTableData item = new NobTableData.SkillOptionTableData();
				
				item.tableIndex = loader.ReadValue<int>("SK_OptionIndex", i, 0);
				item.durationType = loader.ReadValue<NobDefine.SKILL_DURATION_TYPE>("SK_DurationType", i, NobDefine.SKILL_DURATION_TYPE.ONCE);
				item.targetType = loader.ReadValue<NobDefine.SKILL_TARGET_TYPE>("SK_Target", i, NobDefine.SKILL_TARGET_TYPE.ENEMY_SINGLE);
				item.isScope = loader.ReadValue("SK_RegionType", i, false);
				item.scopeType = loader.ReadValue<NobDefine.SKILL_SCOPE_TYPE>("SK_RegionShape", i, NobDefine.SKILL_SCOPE_TYPE.CIRCLE);
				item.scopeParam1 = loader.ReadValue<float>("SK_ScopeParam1", i, 0);
				item.scopeParam2 = loader.ReadValue<float>("SK_ScopeParam2", i, 0);
				item.statType = loader.ReadValue<NobDefine.CHAR_STAT_TYPE>("SK_TargetAbilityType", i, NobDefine.CHAR_STAT_TYPE.None);
				
				item.isDecrease = loader.ReadValue("SK_TargetAbilityVariation", i, false);
				item.referenceTarget = loader.ReadValue<int>("SK_ReferenceTarget", i, 0);
				item.referenceStatType = loader.ReadValue<NobDefine.CHAR_STAT_TYPE>("SK_ReferenceAvilityType", i, NobDefine.CHAR_STAT_TYPE.None);
				item.conditionType = loader.ReadValue<NobDefine.CHAR_CONDITION_TYPE>("SK_StatusType", i, NobDefine.CHAR_CONDITION_TYPE.None);
				item.conditionTiming = loader.ReadValue<int>("SK_StatusTiming", i, 0);
				item.growRate = loader.ReadValue<float>("SK_GrowStatus", i, 0);
				item.growType = loader.ReadValue<NobDefine.SKILL_GROW_TYPE>("SK_RiseValue", i, NobDefine.SKILL_GROW_TYPE.None);
				item.optionDesc = loader.ReadValue<string>("SK_String", i, string.Empty);
				
				item.SetReferenceValue(loader.ReadValue<float>("SK_ReferenceAvilityValue", i, 0));
				item.SetDurationTime(loader.ReadValue<float>("SK_DurationTime", i, 0));
				item.SetProbability(loader.ReadValue<float>("SK_Probability", i, 0));
				
				if (SkillOptionTableDataDic.ContainsKey (item.tableIndex) == true) {
					Debuger.LogError (item.tableIndex + ": SkillOptionTableData has duplicated index: " + item.tableIndex);
					continue;
				} else {
					SkillOptionTableDataDic.Add (item.tableIndex, item);
				}
			}
		}
			break;
		case READ_TYPE.BIN:
			SkillOptionTableDataDic = m_TableChunk.SkillOptionTableDataDic;
			break;
		}
	}
	
	/// <summary>
	/// Only option indexes are stored here. ReplaceLocaleData later turns them into
	/// SkillOptionTableData references. optionIndex has a length fixed by SkillTableData, and
	/// columns SK_Option1 up to that length fill it in order; a missing column leaves 0 in its
	/// slot.
	/// </summary>
	private void LoadSkill(string fileName)
	{
		switch (readType) {
		case READ_TYPE.TABLE:
		{
			string data = GetCsvStrings(fileName);
			
			CSVLoader loader = new CSVLoader();
			if (loader.Load (data, ',') == false) {
				
				UnityEngine.Debug.Log (fileName + " data not found!");
				return;
			}
			
			for (int i = 0; i < loader.Rows; i++) {
				NobTableData.SkillTableData item = new NobTableData.SkillTableData();
				
				item.tableIndex = loader.ReadValue<int>("SK_Index", i, 0);
				item.name = loader.ReadValue<string>("SK_NameString", i, null);
				item.desc = loader.ReadValue<string>("SK_DescriptionString", i, null);
				item.type = loader.ReadValue<NobDefine.SKILL_TYPE>("Sk_Type", i, NobDefine.SKILL_TYPE.Leader);
				
				item.bubbleOptionIndex = loader.ReadValue<int>("SK_EnergyOption", i, 0);
				for (int j = 0; j < item.optionIndex.Length; j++)
				{
					item.optionIndex[j] = loader.ReadValue<int>("SK_Option" + (j + 1), i, 0);
				}
				
				item.coolTime = loader.ReadValue<float>("SK_CoolTime", i, 0);
				item.skillRange = loader.ReadValue <float>("SK_range", i, 0);
				item.effectType = loader.ReadValue<DUNGEON_CAM_EFFECT_TYPE>("SK_CamEffType", i, DUNGEON_CAM_EFFECT_TYPE.NONE);
				item.exceptionType = loader.ReadValue<NobDefine.SKILL_EXCEPTION_TYPE>("SK_ExceptionalType", i, NobDefine.SKILL_EXCEPTION_TYPE.None);
                // Exception timings, damage timings and damage rates are slash lists parsed
                // separately, so each array takes its length from its own cell.
                item.exceptTiming = getFloatsFromString(loader.ReadValue<string>("SK_ExceptionalTime", i, null));
                item.damageTiming = getFloatsFromString(loader.ReadValue<string>("SK_Time", i, null));
                item.damageRate = getFloatsFromString(loader.ReadValue<string>("SK_Allocation", i, null));
                item.iconName = loader.ReadValue<string>("SK_Icon", i, null);
                item.effectText = loader.ReadValue<string>("SK_EffectString", i, null);
                // Energy charge and use are stored as byte fields. Values for these two columns
                // are limited to the byte range of 0 to 255.
                item.stackBubble = loader.ReadValue<byte>("SK_EnergyCharge", i, 0);
                item.useBubble = loader.ReadValue<byte>("SK_EnergyUse", i, 0);
                item.applyType = loader.ReadValue<NobDefine.SKILL_APPLY_TYPE>("ApplyType", i, NobDefine.SKILL_APPLY_TYPE.None);
                item.applyValue = loader.ReadValue<float>("ApplyValue", i, 0.0F);
				item.chainString = loader.ReadValue<string>("SK_ChainString", i, null);
                item.effectStringType = loader.ReadValue<int>("SK_EffectStringType", i, 0);

				if (SkillTableDataDic.ContainsKey (item.tableIndex) == true) {
					Debuger.LogError (fileName + ": has duplicated index: " + item.tableIndex);
					continue;
				} else {
					SkillTableDataDic.Add (item.tableIndex, item);
				}
			}
		}
			break;
		case READ_TYPE.BIN:
			SkillTableDataDic = m_TableChunk.SkillTableDataDic;
			break;
		}
	}
	
	/// <summary>
	/// A repeated OptionIndex is logged and the later row dropped. Any non-zero AbilityBestValue
	/// counts as true, not only 1, unlike the flags elsewhere in this class that test Equals(1).
	/// </summary>
	private void LoadItemOption(string fileName)
	{
		switch (readType) {
		case READ_TYPE.TABLE:
		{
			string data = GetCsvStrings(fileName);
			
			CSVLoader loader = new CSVLoader();
			if (loader.Load (data, ',') == false) {
				
				UnityEngine.Debug.Log (fileName + " data not found!");
				return;
			}
			
			for (int i = 0; i < loader.Rows; i++) {
				NobTableData.ItemOptionTableData item = new NobTableData.ItemOptionTableData();
				
				item.tableIndex = loader.ReadValue<int>("OptionIndex", i, 0);
				item.statType = loader.ReadValue<NobDefine.CHAR_STAT_TYPE>("OptionAbilityType", i, NobDefine.CHAR_STAT_TYPE.None);
				item.statValue = loader.ReadValue<float>("AbilityValue", i, 0);
				item.isBestValue = loader.ReadValue<int>("AbilityBestValue", i, 0) == 0 ? false : true;
				
				if (ItemOptionDataDic.ContainsKey (item.tableIndex) == true) {
					Debuger.LogError (fileName + ": has duplicated index: " + item.tableIndex);
					continue;
				} else {
					ItemOptionDataDic.Add (item.tableIndex, item);
				}
			}
		}
			break;
		case READ_TYPE.BIN:
			ItemOptionDataDic = m_TableChunk.ItemOptionDataDic;
			break;
		}
	}
	
	/// <summary>
	/// inventoryType is not read from a column. It is derived from the item's SubType through
	/// Util.ItemType2InventoryType, so changing SubType in the table also changes the inventory it
	/// maps to.
	/// </summary>
	private void LoadItem(string fileName)
	{
		switch (readType) {
		case READ_TYPE.TABLE:
		{
			string data = GetCsvStrings(fileName);
			
			CSVLoader loader = new CSVLoader();
			if (loader.Load (data, ',') == false) {
				
				UnityEngine.Debug.Log (fileName + " data not found!");
				return;
			}
			
			for (int i = 0; i < loader.Rows; i++) {
				
				NobTableData.ItemTableData item = new NobTableData.ItemTableData();
				
				item.tableIndex = loader.ReadValue<int>("Index", i, 0);
				item.name = loader.ReadValue<string>("NameString", i, null);
				item.desc = loader.ReadValue<string>("DescriptionString", i, null);
				item.category = loader.ReadValue<NobDefine.ITEM_CATEGORY>("ItemType", i, NobDefine.ITEM_CATEGORY.NONE);
				item.type = loader.ReadValue<NobDefine.ITEM_TYPE>("SubType", i, NobDefine.ITEM_TYPE.NONE);
				item.grade = loader.ReadValue<NobDefine.ITEM_GRADE>("Grade", i, NobDefine.ITEM_GRADE.NONE);
				item.inventoryType = Util.ItemType2InventoryType(item.type );

				item.buyGold = loader.ReadValue<int>("BuyGold", i, 0);
				item.buyCash = loader.ReadValue<int>("BuyRuby", i, 0);
				item.sellGold = loader.ReadValue<int>("SellGold", i, 0);

				item.statType = loader.ReadValue<NobDefine.CHAR_STAT_TYPE>("AbilityType", i, NobDefine.CHAR_STAT_TYPE.None);
				item.statValue = loader.ReadValue<float>("AbilityValue", i, 0);
				
				item.setIndex = loader.ReadValue<int>("SetType", i, 0);
				item.upgradeIndex = loader.ReadValue<int>("UpGradeIndex", i, 0);
				item.enchantPoint = loader.ReadValue<int>("EnchantPoint", i, 0);
				item.iconName = loader.ReadValue<string>("Icon", i, null);
				item.buffIndex = loader.ReadValue<int>("BuffID", i, 0);
				item.retIndex = loader.ReadValue<int>("RetIndex", i, 0);
                item.OptionAmount = loader.ReadValue<int>("OptionAmount", i, 0);
				
				if (ItemDataDic.ContainsKey (item.tableIndex) == true) {
					Debuger.LogError (fileName + ": has duplicated index: " + item.tableIndex);
					continue;
				} else {
					ItemDataDic.Add (item.tableIndex, item);
				}
			}
		}
			break;
		case READ_TYPE.BIN:
			ItemDataDic = m_TableChunk.ItemDataDic;
			break;
		}
	}
	
	/// <summary>
	/// Rows stay in a list because they are identified by the pair of grade and enchant level,
	/// which GetItemEnchantData scans for. There is no duplicate check: repeated pairs are all
	/// stored, and the first one in file order is the one the getter finds.
	/// </summary>
	private void LoadItemEnchant(string fileName)
	{
		switch (readType) {
		case READ_TYPE.TABLE:
		{
			string data = GetCsvStrings(fileName);
			
			CSVLoader loader = new CSVLoader();
			if (loader.Load (data, ',') == false) {
				
				UnityEngine.Debug.Log (fileName + " data not found!");
				return;
			}
			
			for (int i = 0; i < loader.Rows; i++) {
				NobTableData.ItemEnchantData item = new NobTableData.ItemEnchantData();
				
				item.grade = loader.ReadValue<int>("Grade", i, 0);
				item.strengthen = loader.ReadValue<int>("EnchantLv", i, 0);
				item.expMax = loader.ReadValue<int>("ExpMax", i, 0);
				item.increaseAbility = loader.ReadValue<float>("IncreaseAbility", i, 0);
				
				ItemEnchantList.Add(item);
			}
		}
			break;
		case READ_TYPE.BIN:
			ItemEnchantList = m_TableChunk.ItemEnchantList;
			break;
		}
	}
	
	/// <summary>
	/// Same list approach keyed only by enchant level. GetItemMainEnchantData returns the first row
	/// with a matching EnchantLv, so a later row with the same level is never reached.
	/// </summary>
	private void LoadItemMainEnchant(string fileName)
	{
		switch (readType) {
		case READ_TYPE.TABLE:
		{
			string data = GetCsvStrings(fileName);
			
			CSVLoader loader = new CSVLoader();
			if (loader.Load (data, ',') == false) {
				
				UnityEngine.Debug.Log (fileName + " data not found!");
				return;
			}
			
			for (int i = 0; i < loader.Rows; i++) {
				NobTableData.ItemMainEnchantData item = new NobTableData.ItemMainEnchantData();
				
				item.strengthen = loader.ReadValue<int>("EnchantLv", i, 0);
				item.expMax = loader.ReadValue<int>("ExpMax", i, 0);
				item.increaseAbility = loader.ReadValue<float>("IncreaseAbility", i, 0);
				
				ItemMainEnchantList.Add(item);
			}
		}
			break;
		case READ_TYPE.BIN:
			ItemMainEnchantList = m_TableChunk.ItemMainEnchantList;
			break;
		}
	}
	
	/// <summary>
	/// Set rows are stored in file order. GetItemSetData returns the first row with a given
	/// SetIndex, so when a set has several rows only the first one is reachable through it.
	/// </summary>
	private void LoadItemSet(string fileName)
	{
		switch (readType) {
		case READ_TYPE.TABLE:
		{
			string data = GetCsvStrings(fileName);
			
			CSVLoader loader = new CSVLoader();
			if (loader.Load (data, ',') == false) {
				
				UnityEngine.Debug.Log (fileName + " data not found!");
				return;
			}
			
			for (int i = 0; i < loader.Rows; i++) {
				NobTableData.ItemSetData item = new NobTableData.ItemSetData();
				
				item.index = loader.ReadValue<int>("SetIndex", i, 0);
				item.count = loader.ReadValue<int>("Count", i, 0);
				item.statType = loader.ReadValue<NobDefine.CHAR_STAT_TYPE>("AbilityType", i, NobDefine.CHAR_STAT_TYPE.None);
				item.increaseAbilityRate = loader.ReadValue<float>("IncreaseAbilityRate", i, 0);
				item.descriptionString = loader.ReadValue<float>("DescriptionString", i, 0);
				
				ItemSetList.Add(item);
			}
		}
			break;
		case READ_TYPE.BIN:
			ItemSetList = m_TableChunk.ItemSetList;
			break;
		}
	}
	
	/// <summary>
	/// Reward columns are numbered from ACT_reward0. Reading stops at the first zero or empty
	/// column, or after STAGE_MAX columns, so a zero in the middle hides every later reward.
	/// Example: 11, 12, 0, 14 yields {11, 12}.
	/// </summary>
	private void LoadAct(string fileName)
	{
		switch (readType) {
		case READ_TYPE.TABLE:
		{
			string data = GetCsvStrings(fileName);
			
			CSVLoader loader = new CSVLoader();
			if (loader.Load (data, ',') == false) {
				
				UnityEngine.Debug.Log (fileName + " data not found!");
				return;
			}
			
			for (int i = 0; i < loader.Rows; i++) {
				NobTableData.ActInfoData item = new NobTableData.ActInfoData();
				
				item.tableIndex = loader.ReadValue<int>("ACT_Index", i, 0);
				for (int j = 0; j < NobDefine.Constant.STAGE_MAX; j++)
				{
					int reward = loader.ReadValue<int>("ACT_reward" + j, i, 0);
					if (reward == 0)
						break;
					item.rewardIdxList.Add( reward );
				}
				
				if (ActInfoDataDic.ContainsKey (item.tableIndex) == true) {
					Debuger.LogError (fileName + ": has duplicated index: " + item.tableIndex);
					continue;
				} else {
					ActInfoDataDic.Add (item.tableIndex, item);
				}
			}
		}
			break;
		case READ_TYPE.BIN:
			ActInfoDataDic = m_TableChunk.ActInfoDataDic;
			break;
		}
	}
	
	/// <summary>
	/// Keyed by character level (Ch_Lv). A repeated level is logged and the later row dropped.
	/// </summary>
	private void LoadCharExp(string fileName)
	{
		switch (readType) {
		case READ_TYPE.TABLE:
		{
			string data = GetCsvStrings(fileName);

			CSVLoader loader = new CSVLoader();
			if (loader.Load (data, ',') == false) {

				UnityEngine.Debug.Log (fileName + " data not found!");
				return;
			}

			for (int i = 0; i < loader.Rows; i++) {
				NobTableData.CharExpData chExp = new NobTableData.CharExpData();

				chExp.tableIndex = loader.ReadValue<int>("Ch_Lv", i, 0);
				chExp.charMinExp = loader.ReadValue<float>("Ch_minEXP", i, 0);
				chExp.charMaxExp = loader.ReadValue<float>("Ch_maxEXP", i, 0);
				chExp.sumAtkRate = loader.ReadValue<float>("Ch_Sumatk", i, 0);
				chExp.sumDefRate = loader.ReadValue<float>("Ch_Sumdef", i, 0);
				chExp.sumHpRate = loader.ReadValue<float>("Ch_Sumhp", i, 0);

				if (CharExpDic.ContainsKey (chExp.tableIndex) == true) {
					Debuger.LogError (fileName + ": has duplicated index: " + chExp.tableIndex);
					continue;
				} else {
					CharExpDic.Add (chExp.tableIndex, chExp);
				}
			}
		}
			break;
		case READ_TYPE.BIN:
			CharExpDic = m_TableChunk.CharExpDic;
			break;
		}
	}
	
	/// <summary>
	/// Keyed by Co_index. A repeated index is logged and the later row dropped, like the other
	/// checked loaders.
	/// </summary>
	private void LoadCharCost(string fileName)
	{
		switch (readType) {
		case READ_TYPE.TABLE:
		{
			string data = GetCsvStrings(fileName);
			
			CSVLoader loader = new CSVLoader();
			if (loader.Load (data, ',') == false) {
				
				UnityEngine.Debug.Log (fileName + " data not found!");
				return;
			}
			
			for (int i = 0; i < loader.Rows; i++) {
				NobTableData.CharCostTableData cost = new NobTableData.CharCostTableData();
				
				cost.tableIndex = loader.ReadValue<int>("Co_index", i, 0);
				cost.strExp = loader.ReadValue<float>("Co_strExp", i, 0);
				cost.AddstrExp = loader.ReadValue<float>("Co_addstrExp", i, 0);
				cost.strGold = loader.ReadValue<int>("Co_strMoney", i, 0);
				cost.combineIndex = loader.ReadValue<int>("Co_comIndex", i, 0);
				cost.combineCount = loader.ReadValue<int>("Co_comCount", i, 0);
				cost.combineGold = loader.ReadValue<int>("Co_comGold", i, 0);
				cost.evolIndex = loader.ReadValue<int>("Co_evoIndex", i, 0);
				cost.evolCount = loader.ReadValue<int>("Co_evoCount", i, 0);
				cost.evolGold = loader.ReadValue<int>("Co_evoGold", i, 0);
                cost.wakeCount = loader.ReadValue<int>("Co_wakeCount", i, 0);
                cost.wakeGold = loader.ReadValue<int>("Co_wakeGold", i, 0);
				cost.tranGold = loader.ReadValue<int>("Co_tranGold", i, 0);
				cost.sellGold = loader.ReadValue<int>("Co_sellGold", i, 0);

				if( CharCostDic.ContainsKey( cost.tableIndex) == true )
				{
					Debuger.LogError( fileName + ": has duplicated index: " + cost.tableIndex );
					continue;
				}
				else
				{
					CharCostDic.Add( cost.tableIndex, cost );
				}
			}
		}
			break;
		case READ_TYPE.BIN:
			CharCostDic = m_TableChunk.CharCostDic;
			break;
		}
	}

	/// <summary>
	/// Lines are kept in file order in one list. GetDialogueList filters them by group while
	/// keeping that order, so the CSV row order is the order in which a group's lines are queued.
	/// </summary>
	private void LoadDialogue(string fileName)
	{
		switch (readType) {
		case READ_TYPE.TABLE:
		{
			string data = GetCsvStrings(fileName);
			
			CSVLoader loader = new CSVLoader();
			if (loader.Load (data, ',') == false) {
				
				UnityEngine.Debug.Log (fileName + " data not found!");
				return;
			}
			
			for (int i = 0; i < loader.Rows; i++) {
				NobTableData.DialogueTableData item = new NobTableData.DialogueTableData();
				
				item.groupIndex = loader.ReadValue<int>("DialogueGroupIndex", i, 0);
				item.dialogueType = loader.ReadValue<NobDefine.Dialogue_Type>("DialogueType", i, NobDefine.Dialogue_Type.None);
				item.dialogueIndex = loader.ReadValue<int>("DialogueIndex", i, 0);
				item.charIndex1 = loader.ReadValue<int>("Char1Index", i, 0);	
				item.charFace1 = loader.ReadValue<NobDefine.Dialogue_Face_Type>("Char1FaceIndex", i, NobDefine.Dialogue_Face_Type.None);
				item.charIndex2 = loader.ReadValue<int>("Char2Index", i, 0);	
				item.charFace2 = loader.ReadValue<NobDefine.Dialogue_Face_Type>("Char2FaceIndex", i, NobDefine.Dialogue_Face_Type.None);
				item.talkChar = loader.ReadValue<int>("DialogueTalkTarget", i, 0);	
				item.talk = loader.ReadValue<string>("DialogueString", i, null);		
				// BubbleType packs two enums: the value divided by 10 gives the bubble shape, and
				// the last digit gives the size. Example: 23 gives shape 2 and size 3; 7 gives
				// shape 0 and size 7.
				int bubbleType = loader.ReadValue<int>("BubbleType", i, 0);		
				item.bubbleShape = (NobDefine.Dialogue_Bubble_Shape)(bubbleType / 10);
				item.bubbleSize = (NobDefine.Dialogue_Bubble_Size)(bubbleType % 10);
				item.fontSize = loader.ReadValue<int>("TextSize", i, 0);
				item.atlasName = loader.ReadValue<string>("AtlasName", i, null);
				item.toonImageName = loader.ReadValue<string>("ToonImageName", i, null);
				item.toonPosX = loader.ReadValue<int>("ToonPositionX", i, 0);	
				item.toonPosY = loader.ReadValue<int>("ToonPositionY", i, 0);
				item.appearType = loader.ReadValue<NobDefine.Dialogue_Toon_Appearance_Type>("AppearanceType", i, NobDefine.Dialogue_Toon_Appearance_Type.None);
				item.cameraType = loader.ReadValue<NobDefine.Dialogue_Toon_Camera_Type>("DirectionType", i, NobDefine.Dialogue_Toon_Camera_Type.None);
				// Reset is read as an integer; only the exact value 1 sets isReset.
				item.isReset = loader.ReadValue<int>("Reset", i, 0).Equals(1);
				item.autoDelay = loader.ReadValue<float>("AutoProgress", i, 0);
				item.soundFileName = loader.ReadValue<string>("Sound", i, null);

				DialogueList.Add(item);
			}
		}
			break;
		case READ_TYPE.BIN:
			DialogueList = m_TableChunk.DialogueList;
			break;
		}
	}

	/// <summary>
	/// Kept as a list because RE_index groups many rows. GetRewardList filters on that column, and
	/// GetRewardData scans for RE_tableIndex.
	/// </summary>
	private void LoadReward(string fileName)
	{
		switch (readType) {
		case READ_TYPE.TABLE:
		{
			string data = GetCsvStrings(fileName);
			
			CSVLoader loader = new CSVLoader();
			if (loader.Load (data, ',') == false) {
				
				UnityEngine.Debug.Log (fileName + " data not found!");
				return;
			}
			
			for (int i = 0; i < loader.Rows; i++) {
				NobTableData.RewardTableData reward = new NobTableData.RewardTableData();
				
				reward.tableIndex = loader.ReadValue<int>("RE_tableIndex", i, 0);
				reward.mapIndex = loader.ReadValue<int>("RE_index", i, 0);
				reward.category = loader.ReadValue<NobDefine.ITEM_CATEGORY>("RE_Kategorie", i, NobDefine.ITEM_CATEGORY.NONE);
                reward.itemIndex = loader.ReadValue<int>("RE_goodsIndex", i, 0);
                reward.minAmount = loader.ReadValue<int>("RE_minAmount", i, 0);
				reward.maxAmount = loader.ReadValue<int>("RE_maxAmount", i, 0);
				reward.type = loader.ReadValue<int>("RE_type", i, 0);
				reward.probability = loader.ReadValue <float>("RE_probability", i, 0);
				
				RewardList.Add(reward);
			}
		}
			break;
		case READ_TYPE.BIN:
			RewardList = m_TableChunk.RewardList;
			break;
		}
	}
	
	/// <summary>
	/// Keyed by account level (AC_LV). SmartLocalKey holds a locale key until ReplaceLocaleData
	/// swaps in the translated text.
	/// </summary>
	private void LoadAccount(string fileName)
	{
		switch (readType) {
		case READ_TYPE.TABLE:
		{
			string data = GetCsvStrings(fileName);
			
			CSVLoader loader = new CSVLoader();
			if (loader.Load (data, ',') == false) {
				
				UnityEngine.Debug.Log (fileName + " data not found!");
				return;
			}
			
			for (int i = 0; i < loader.Rows; i++) {
				NobTableData.AccountTableData item = new NobTableData.AccountTableData();
				
				item.tableIndex = loader.ReadValue<int>("AC_LV", i, 0);
                item.maxEnergy = loader.ReadValue<int>("AC_MaxEnergy", i, 0);
				item.minExp = loader.ReadValue<int>("AC_MinExp", i, 0);
				item.maxExp = loader.ReadValue<int>("AC_MaxExp", i, 0);
                item.SmartLocalKey = loader.ReadValue<string>("AC_StringLabel", i, null);


				if (AccountDic.ContainsKey (item.tableIndex) == true) {
					Debuger.LogError (fileName + ": has duplicated index: " + item.tableIndex);
					continue;
				} else {
					AccountDic.Add (item.tableIndex, item);
				}
			}
		}
			break;
		case READ_TYPE.BIN:
			AccountDic = m_TableChunk.AccountDic;
			break;
		}
	}
	
	/// <summary>
	/// A repeated RE_Index is logged and dropped. The mode category uses 0 as its fallback, cast to
	/// DungeonStartIdx, and GetRewardRankingList filters on it.
	/// </summary>
	private void LoadRewardRanking(string fileName)
	{
		switch (readType) {
		case READ_TYPE.TABLE:
		{
			string data = GetCsvStrings(fileName);
			
			CSVLoader loader = new CSVLoader();
			if (loader.Load (data, ',') == false) {
				
				UnityEngine.Debug.Log (fileName + " data not found!");
				return;
			}
			
			for (int i = 0; i < loader.Rows; i++) {
				NobTableData.RewardRankingData item = new NobTableData.RewardRankingData();
				
				item.tableIndex = loader.ReadValue<int>("RE_Index", i, 0);
				item.category = loader.ReadValue< NobDefine.DungeonStartIdx >("RE_ModeKategorie", i, 0);
				item.type = loader.ReadValue<int>("RE_Type", i, 0);
				item.minRank = loader.ReadValue<int>("RE_MinRank", i, 0);
				item.maxRank = loader.ReadValue<int>("RE_MaxRank", i, 0);
				item.RubyAmount = loader.ReadValue<int>("RE_RubyAmount", i, 0);
				item.rewardIndex = loader.ReadValue<int>("RE_RewardIndex", i, 0);
                item.msg = loader.ReadValue<string>("RE_MessageStringLabel", i, null);
				
				if (RewardRankingDic.ContainsKey (item.tableIndex) == true) {
					Debuger.LogError (fileName + ": has duplicated index: " + item.tableIndex);
					continue;
				} else {
					RewardRankingDic.Add (item.tableIndex, item);
				}
			}
		}
			break;
		case READ_TYPE.BIN:
			RewardRankingDic = m_TableChunk.RewardRankingDic;
			break;
		}
	}
	
	/// <summary>
	/// Each product row carries separate store identifiers. GetShopDataBySKU compares against the
	/// Android column on Android and the iOS column otherwise. A repeated ST_id is logged and
	/// dropped.
	/// </summary>
	private void LoadShop(string fileName)
	{
		switch (readType) {
		case READ_TYPE.TABLE:
		{
			string data = GetCsvStrings(fileName);
			
			CSVLoader loader = new CSVLoader();
			if (loader.Load (data, ',') == false) {
				
				UnityEngine.Debug.Log (fileName + " data not found!");
				return;
			}
			
			for (int i = 0; i < loader.Rows; i++) {
				NobTableData.ShopTableData item = new NobTableData.ShopTableData();
				
				item.tableIndex = loader.ReadValue<int>("ST_id", i, 0);
				item.isShowShop = loader.ReadValue("ST_use", i, false);
				item.goodsIcon = loader.ReadValue<string>("ST_img", i, null);
                item.goodsName = loader.ReadValue<string>("ST_name", i, null);
				item.goodsType = loader.ReadValue<NobDefine.SHOP_TYPE>("ST_goodsType", i, NobDefine.SHOP_TYPE.NONE);

				item.InventoryType = loader.ReadValue<NobDefine.INVENTORY_TYPE>("ST_invenCheck", i, NobDefine.INVENTORY_TYPE.None);
				item.invenCheckValue = loader.ReadValue<int>("ST_invenValue", i, 0);
				item.goodsBuyType = loader.ReadValue<NobDefine.ITEM_TYPE>("ST_buyType", i, NobDefine.ITEM_TYPE.NONE);
                item.SubType = loader.ReadValue<NobDefine.ITEM_TYPE>("ST_SubType", i, NobDefine.ITEM_TYPE.NONE);
                item.goodsBuyValue = loader.ReadValue<int>("ST_buyValue", i, 0);
                item.goodsBuyValueiOS = loader.ReadValue<int>("ST_buyValue_iOS", i, 0);
				item.rewardIndex = loader.ReadValue<int>("ST_retIndex", i, 0);
				item.getMileageValue = loader.ReadValue<int>("ST_mileage", i, 0);
				item.isGetByMail = loader.ReadValue("ST_giveType", i, false);
				item.freeTime = loader.ReadValue<float>("ST_freeTime", i, 0);
				item.freeIndex = loader.ReadValue<int>("ST_freeIndex", i, 0);
				item.sku_android = loader.ReadValue<string>("ST_sku_android", i, null);
				item.sku_ios = loader.ReadValue<string>("ST_sku_ios", i, null);
                item.sku_oneStore = loader.ReadValue<string>("ST_sku_oneStore", i, null);
				item.retAddIndex = loader.ReadValue<int>("ST_retAddIndex", i, 0);
                item.buyMax = loader.ReadValue<int>("ST_buyMAX", i, 0);

				if (ShopDic.ContainsKey (item.tableIndex) == true) {
					Debuger.LogError (fileName + ": has duplicated index: " + item.tableIndex);
					continue;
				} else {
					ShopDic.Add (item.tableIndex, item);
				}
			}
		}
			break;
		case READ_TYPE.BIN:
			ShopDic = m_TableChunk.ShopDic;
			break;
		}
	}
	
	/// <summary>
	/// tableIndex comes from the PVP_ReagueType column. This loader has no duplicate check:
	/// Dictionary.Add throws ArgumentException on a repeated key, and that exception leaves both
	/// this loader and Load. The same holds for every loader below that calls Add without checking
	/// the key first.
	/// </summary>
	private void LoadPvpLeagueInfo(string fileName)
	{
		switch (readType) {
		case READ_TYPE.TABLE:
		{
			string data = GetCsvStrings(fileName);
			
			CSVLoader loader = new CSVLoader();
			if (loader.Load (data, ',') == false) {
				
				UnityEngine.Debug.Log (fileName + " data not found!");
				return;
			}
			
			for (int i = 0; i < loader.Rows; i++) {
				NobTableData.PVPLeagueInfoData item = new NobTableData.PVPLeagueInfoData();
				
				item.leagueName = loader.ReadValue<string>("PVP_LeagueName", i, null);
				item.tableIndex = loader.ReadValue<int>("PVP_ReagueType", i, 0);
				item.minScore = loader.ReadValue<int>("PVP_MinRP", i, 0);
				item.maxScore = loader.ReadValue<int>("PVP_MaxRP", i, 0);
				item.RubyAmount = loader.ReadValue<int>("PVP_RubyAmount", i, 0);
				item.rewardIndex = loader.ReadValue<int>("PVP_RewardIndex", i, 0);
				
				PVPLeagueInfoDic.Add (item.tableIndex, item);
			}
		}
			break;
		case READ_TYPE.BIN:
			PVPLeagueInfoDic = m_TableChunk.PVPLeagueInfoDic;
			break;
		}
	}
	
	/// <summary>
	/// Keyed by PLS_Index with no duplicate check. The PLS_Level column becomes NeedLevel, which
	/// the player-skill getters filter and count by.
	/// </summary>
	private void LoadPlayerSkill(string fileName)
	{
		switch (readType) {
		case READ_TYPE.TABLE:
		{
			string data = GetCsvStrings(fileName);
			
			CSVLoader loader = new CSVLoader();
			if (loader.Load (data, ',') == false) {
				
				UnityEngine.Debug.Log (fileName + " data not found!");
				return;
			}
			
			for (int i = 0; i < loader.Rows; i++) {
				NobTableData.PlayerSkillTableData item = new NobTableData.PlayerSkillTableData();
				
				item.tableIndex = loader.ReadValue<int>("PLS_Index", i, 0);
				item.NeedLevel = loader.ReadValue<int>("PLS_Level", i, 0);
				
				item.PreSkill1 = loader.ReadValue<int>("PLS_Prevskill1", i, 0);
				item.PreSkill2 = loader.ReadValue<int>("PLS_Prevskill2", i, 0);
				item.PreSkill3 = loader.ReadValue<int>("PLS_Prevskill3", i, 0);

				item.ChangeSkill1 = loader.ReadValue<int>("PLS_changeSkill1", i, 0);
				item.ChangeSkill2 = loader.ReadValue<int>("PLS_changeSkill2", i, 0);

				item.Type = loader.ReadValue<NobDefine.PLAYER_SKILL_TYPE>("PLS_Type", i, NobDefine.PLAYER_SKILL_TYPE.NONE);
                item.ScrollAmount = loader.ReadValue<int>("PLS_ScrollAmount", i, 0);
                item.GoldAmount = loader.ReadValue<int>("PLS_GoldAmount", i, 0);
                item.CashAmount = loader.ReadValue<int>("PLS_CashAmount", i, 0);
				item.MaxStep = loader.ReadValue<int>("PLS_MAXStep", i, 0);
				
				PlayerSkillDic.Add (item.tableIndex, item);
			}
		}
			break;
		case READ_TYPE.BIN:
			PlayerSkillDic = m_TableChunk.PlayerSkillDic;
			break;
		}
	}
	
	/// <summary>
	/// Several rows share one ItemIndex. The first row for an index creates the ChoiceTableData and
	/// fixes its category; every row, the first included, appends one ChoiceCharInfo to its list.
	/// Category on later rows is ignored. Example: three rows with ItemIndex 500 give one entry
	/// with three characters.
	/// </summary>
	private void LoadChoiceDic(string fileName)
	{
		switch (readType) {
		case READ_TYPE.TABLE:
		{
			string data = GetCsvStrings(fileName);
			
			CSVLoader loader = new CSVLoader();
			if (loader.Load (data, ',') == false) {
				
				UnityEngine.Debug.Log (fileName + " data not found!");
				return;
			}
			
			for (int i = 0; i < loader.Rows; i++) {
				NobTableData.ChoiceTableData item;
				
				int itemi = loader.ReadValue<int>("ItemIndex", i, 0);
				if (ChoiceDic.ContainsKey( itemi ) == false)
				{
					item = new NobTableData.ChoiceTableData();
					item.tableIndex = itemi;
					item.category = loader.ReadValue<NobDefine.ITEM_CATEGORY>("Category", i, NobDefine.ITEM_CATEGORY.NONE);
					ChoiceDic.Add( itemi, item );
				}
				NobTableData.ChoiceTableData.ChoiceCharInfo charInfo = new NobTableData.ChoiceTableData.ChoiceCharInfo();
				charInfo.charIndex = loader.ReadValue<int>("Index", i, 0);
				charInfo.level = loader.ReadValue<int>("Level", i, 0);
				charInfo.str = loader.ReadValue<int>("Enchant", i, 0);
				charInfo.transLv = loader.ReadValue<int>("Transcend", i, 0);
				ChoiceDic[ itemi ].list.Add( charInfo );
			}
		}
			break;
		case READ_TYPE.BIN:
			ChoiceDic = m_TableChunk.ChoiceDic;
			break;
		}
	}

	
	/// <summary>
	/// Keyed by LD_Index with no duplicate check. loadingLabel holds a locale key that
	/// ReplaceLocaleData translates.
	/// </summary>
	private void LoadLoadingData(string fileName)
	{
		switch (readType) {
		case READ_TYPE.TABLE:
		{
			string data = GetCsvStrings(fileName);
			
			CSVLoader loader = new CSVLoader();
			if (loader.Load (data, ',') == false) {
				
				UnityEngine.Debug.Log (fileName + " data not found!");
				return;
			}
			
			for (int i = 0; i < loader.Rows; i++) {
				NobTableData.LoadingTableData item = new NobTableData.LoadingTableData();
				
				item.tableIndex = loader.ReadValue<int>("LD_Index", i, 0);
				item.type = loader.ReadValue<int>("LD_Type", i, 0);
				item.loadingAtlas = loader.ReadValue<string>("LD_At", i, null);
				item.loadingImage = loader.ReadValue<string>("LD_ImageName", i, null);
				item.loadingLabel = loader.ReadValue<string>("LD_StringLabel", i, null);
				item.posX = loader.ReadValue<float>("LD_Transform_X", i, 0);
				item.posY = loader.ReadValue<float>("LD_Transform_Y", i, 0);
				
				
				LoadingDic.Add (item.tableIndex, item);
			}
		}
			break;
		case READ_TYPE.BIN:
			LoadingDic = m_TableChunk.LoadingDic;
			break;
		}
	}
	
	/// <summary>
	/// TR_DamgeTiming is a slash list of hit times. The other trap fields are single values with 0
	/// or enum fallbacks.
	/// </summary>
	private void LoadTrapData(string fileName)
	{
		switch (readType) {
		case READ_TYPE.TABLE:
		{
			string data = GetCsvStrings(fileName);
			
			CSVLoader loader = new CSVLoader();
			if (loader.Load (data, ',') == false) {
				
				UnityEngine.Debug.Log (fileName + " data not found!");
				return;
			}
			
			for (int i = 0; i < loader.Rows; i++) {
				NobTableData.TrapTableData item = new NobTableData.TrapTableData();
				
				item.tableIndex = loader.ReadValue<int>("TR_Index", i, 0);
				item.type = loader.ReadValue<NobDefine.TRAP_TYPE>("TR_Type", i, NobDefine.TRAP_TYPE.None);
				item.hit = loader.ReadValue<float>("TR_Acc", i, 0);
				item.pen = loader.ReadValue<float>("TR_Pen", i, 0);
				item.cri = loader.ReadValue<float>("TR_Cri", i, 0);
				item.criDmg = loader.ReadValue<float>("TR_CriDmg", i, 0);
				item.scopeType = loader.ReadValue<NobDefine.SKILL_SCOPE_TYPE>("TR_RegionShape", i, NobDefine.SKILL_SCOPE_TYPE.NONE);
				item.scopeParam1 = loader.ReadValue<float>("TR_ScopeParam1", i, 0);
				item.scopeParam2 = loader.ReadValue<float>("TR_ScopeParam2", i, 0);
				item.startDistance = loader.ReadValue<float>("TR_StartDistance", i, 0);
				item.atk = loader.ReadValue<float>("TR_Damge", i, 0);
                item.atkTime = getFloatsFromString(loader.ReadValue<string>("TR_DamgeTiming", i, null));
				item.conditionType = loader.ReadValue<NobDefine.CHAR_CONDITION_TYPE>("TR_StatusType", i, NobDefine.CHAR_CONDITION_TYPE.None);
				item.durationType = loader.ReadValue<NobDefine.SKILL_DURATION_TYPE>("TR_DurationType", i, NobDefine.SKILL_DURATION_TYPE.ONCE);
				item.conditionTime = loader.ReadValue<float>("TR_DurationTime", i, 0);
				item.dotAtk = loader.ReadValue<float>("TR_DurationDamge", i, 0);
				item.statRate = loader.ReadValue<float>("TR_Value", i, 0);

				TrapDic.Add(item.tableIndex, item);
			}
		}
			break;
		case READ_TYPE.BIN:
			TrapDic = m_TableChunk.TrapDic;
			break;
		}
	}
	
	/// <summary>
	/// Keyed by the Index column, but GetAttendTableData looks rows up by AttendType and Day
	/// instead, scanning the dictionary for that pair.
	/// </summary>
	private void LoadAttendRewardData(string fileName)
	{
		switch (readType) {
		case READ_TYPE.TABLE:
		{
			string data = GetCsvStrings(fileName);
			
			CSVLoader loader = new CSVLoader();
			if (loader.Load (data, ',') == false) {
				
				UnityEngine.Debug.Log (fileName + " data not found!");
				return;
			}
			
			for (int i = 0; i < loader.Rows; i++) {
				NobTableData.AttendTableData item = new NobTableData.AttendTableData();
				
				item.tableIndex = loader.ReadValue<int>("Index", i, 0);
				item.Day = loader.ReadValue<int>("Day", i, 0);
				item.category = loader.ReadValue<NobDefine.ITEM_CATEGORY>("RewCategory", i, NobDefine.ITEM_CATEGORY.NONE);
				item.Amount = loader.ReadValue<int>("RewAmount", i, 0);
                item.itemIndex = loader.ReadValue<int>("RewIndex", i, 0);
				item.AttendType = loader.ReadValue<int>("AttendType", i, 0);

				AttendRewardDic.Add(item.tableIndex, item);
			}
		}
			break;
		case READ_TYPE.BIN:
			AttendRewardDic = m_TableChunk.AttendRewardDic;
			break;
		}
	}
	#endregion

	/// <summary>
	/// Keyed by QS_index. The type and terms columns are also used as a pair by GetQuestData and
	/// GetBasicQuestList.
	/// </summary>
	private void LoadQuestDic(string fileName)
	{
		switch (readType) {
			case READ_TYPE.TABLE:
			{
				string data = GetCsvStrings(fileName);
				
				CSVLoader loader = new CSVLoader();
				if (loader.Load (data, ',') == false) {
					
					UnityEngine.Debug.Log (fileName + "data not found!");
					return;
				}
				
				for (int i = 0; i < loader.Rows; i++) {
					NobTableData.QuestTableData item = new NobTableData.QuestTableData();
					
					item.tableIndex = loader.ReadValue<int>("QS_index", i, 0);
					item.group = loader.ReadValue <int>("QS_Group", i, 0);
					item.type = loader.ReadValue<NobDefine.Quest_Type>("QS_type", i, NobDefine.Quest_Type.None);
					item.terms = loader.ReadValue<NobDefine.Quest_ActionType>("QS_Terms", i, NobDefine.Quest_ActionType.None);
					item.termsNumber = loader.ReadValue<int>("QS_termsNumber", i, 0);
					item.eventValue = loader.ReadValue<int>("QS_EventValue", i, 0);
					
					item.title = loader.ReadValue<string>("QS_Title", i, null);
					item.text = loader.ReadValue<string>("QS_Text", i, null);
					item.reward = loader.ReadValue<int>("QS_RewIndex", i, 0);

					item.formatType = loader.ReadValue<int>("QS_FormatType", i, 0);
					item.nextIndex = loader.ReadValue<int>("QS_NextIndex", i, 0);
					
					item.icon = loader.ReadValue <string>("QS_IconName", i, null);
					
					QuestDic.Add(item.tableIndex, item);
				}
			}
				break;
			case READ_TYPE.BIN:
			QuestDic = m_TableChunk.QuestDic;
				break;
		}
	}
	
	/// <summary>
	/// Keyed by guild level. GetGuildLevel and GetGuildData walk these keys as consecutive numbers
	/// starting at 1.
	/// </summary>
	private void LoadGuildDic(string fileName)
	{
		switch (readType) {
			case READ_TYPE.TABLE:
			{
				string data = GetCsvStrings(fileName);
				
				CSVLoader loader = new CSVLoader();
				if (loader.Load (data, ',') == false) {
					
					UnityEngine.Debug.Log (fileName + "data not found!");
					return;
				}
				
				for (int i = 0; i < loader.Rows; i++) {
					NobTableData.GuildLevelData item = new NobTableData.GuildLevelData();
					
					item.tableIndex = loader.ReadValue <int>("GuildLevel", i, 0);
					item.maxExp = loader.ReadValue <float>("ExpMax", i, 0);
					item.guildSkill = loader.ReadValue <int>("SkillIndex", i, 0);
					
					GuildDic.Add(item.tableIndex, item);
				}
			}
				break;
			case READ_TYPE.BIN:
			GuildDic = m_TableChunk.GuildDic;
				break;
		}
	}
	
	private void LoadGuildAttendDic(string fileName)
	{
		switch (readType) {
			case READ_TYPE.TABLE:
			{
				string data = GetCsvStrings(fileName);
				
				CSVLoader loader = new CSVLoader();
				if (loader.Load (data, ',') == false) {
					
					UnityEngine.Debug.Log (fileName + "data not found!");
					return;
				}
				
				for (int i = 0; i < loader.Rows; i++) {
					NobTableData.GuildAttendData item = new NobTableData.GuildAttendData();
					
					item.tableIndex = loader.ReadValue <int>("Index", i, 0);
					item.attendCount = loader.ReadValue <int>("PeopleCount", i, 0);
					item.rewardEnergy = loader.ReadValue <int>("RewEnergy", i, 0);
                    item.rewardGold = loader.ReadValue<int>("RewGold", i, 0);
					
					GuildAttendDic.Add(item.tableIndex, item);
				}
			}
				break;
			case READ_TYPE.BIN:
			GuildAttendDic = m_TableChunk.GuildAttendDic;
				break;
		}
	}
	
	
	/// <summary>
	/// isSkip and isSave are set only by the exact value 1. GetTutorialData looks entries up by the
	/// integer value of a TUTORIAL_STEP.
	/// </summary>
	private void LoadTutorialDic(string fileName)
	{
		switch (readType) {
			case READ_TYPE.TABLE:
			{
				string data = GetCsvStrings(fileName);
				
				CSVLoader loader = new CSVLoader();
				if (loader.Load (data, ',') == false) {
					
					UnityEngine.Debug.Log (fileName + "data not found!");
					return;
				}
				
				for (int i = 0; i < loader.Rows; i++) {
					NobTableData.TutorialTableData item = new NobTableData.TutorialTableData();
					
					item.tableIndex = loader.ReadValue <int>("TT_index", i, 0);
					item.isSkip = loader.ReadValue <int>("TT_Skip", i, 0).Equals(1);
					item.isSave = loader.ReadValue <int>("TT_Save", i, 0).Equals(1);
					
					TutorialDic.Add(item.tableIndex, item);
				}
			}
				break;
			case READ_TYPE.BIN:
			TutorialDic = m_TableChunk.TutorialDic;
				break;
		}
	}
	
	/// <summary>
	/// Stored as a list. GetHelpTableCafeIndex returns the first row matching both category and
	/// menu, so a repeated pair shadows the later row.
	/// </summary>
	private void LoadHelpData(string fileName)
	{
		switch (readType) {
			case READ_TYPE.TABLE:
			{
				string data = GetCsvStrings(fileName);
				
				CSVLoader loader = new CSVLoader();
				if (loader.Load (data, ',') == false) {
					
					UnityEngine.Debug.Log (fileName + "data not found!");
					return;
				}
				
				for (int i = 0; i < loader.Rows; i++) {
					NobTableData.HelpTableData item = new NobTableData.HelpTableData();
					
					item.category = loader.ReadValue <int>("Category", i, 0);
					item.menu = loader.ReadValue <int>("Menu", i, 0);
					item.cafeIndex = loader.ReadValue <int>("Cafeindex", i, 0);
	
					HelpDataList.Add(item);
				}
			}
				break;
			case READ_TYPE.BIN:
			HelpDataList = m_TableChunk.HelpDataList;
				break;
		}
	}
	
	/// <summary>
	/// Keyed by skill level (Sk_Lv). Each row holds the scroll and gold costs for that level.
	/// </summary>
	private void LoadSkillEnchant(string fileName)
	{
		switch (readType) {
			case READ_TYPE.TABLE:
			{
				string data = GetCsvStrings(fileName);
				
				CSVLoader loader = new CSVLoader();
				if (loader.Load (data, ',') == false) {
					
					UnityEngine.Debug.Log (fileName + "data not found!");
					return;
				}
				
				for (int i = 0; i < loader.Rows; i++) {
					NobTableData.SkillEnchantData item = new NobTableData.SkillEnchantData();
					
					item.tableIndex = loader.ReadValue <int>("Sk_Lv", i, 0);
					item.Sk_ScrollAmount = loader.ReadValue <int>("Sk_ScrollAmount", i, 0);
					item.Sk_GoldAmount = loader.ReadValue <int>("Sk_GoldAmount", i, 0);
					
					SkillEnchantDic.Add(item.tableIndex, item);
				}
			}
				break;
			case READ_TYPE.BIN:
			SkillEnchantDic = m_TableChunk.SkillEnchantDic;
				break;
		}
	}

	/// <summary>
	/// Reads four count/reward pairs into SST_StarCount and SST_StarReward. These arrays come from
	/// StoryStarTable and must hold at least four slots. The columns are numbered 1 to 4 while the
	/// array positions are 0 to 3.
	/// </summary>
	private void LoadStoryStar(string fileName)
	{
		switch (readType) {
		case READ_TYPE.TABLE:
		{
			string data = GetCsvStrings(fileName);
			
			CSVLoader loader = new CSVLoader();
			if (loader.Load (data, ',') == false) {
				
				UnityEngine.Debug.Log (fileName + "data not found!");
				return;
			}
			
			for (int i = 0; i < loader.Rows; i++) {
				NobTableData.StoryStarTable item = new NobTableData.StoryStarTable();
				
				item.tableIndex = loader.ReadValue<int>("SST_ActIndex", i, 0);
				for (int j = 0; j < 4; j++)
				{
					item.SST_StarCount[j] = loader.ReadValue <int>("SST_StarCount" + (j + 1), i, 0);
					item.SST_StarReward[j] = loader.ReadValue <int>("SST_StarReward" + (j + 1), i, 0);
				}
				StoryStarRewardDic.Add(item.tableIndex, item);
			}
		}
			break;
		case READ_TYPE.BIN:
			StoryStarRewardDic = m_TableChunk.StoryStarRewardDic;
			break;
		}
	}

	/// <summary>
	/// Buff_Type uses 0 as its fallback, cast to AccountBuffType. buffDesc holds a locale key until
	/// ReplaceLocaleData runs.
	/// </summary>
	private void LoadAccountBuff(string fileName)
	{
		switch (readType) {
		case READ_TYPE.TABLE:
		{
			string data = GetCsvStrings(fileName);
			
			CSVLoader loader = new CSVLoader();
			if (loader.Load (data, ',') == false) {
				
				UnityEngine.Debug.Log (fileName + "data not found!");
				return;
			}
			
			for (int i = 0; i < loader.Rows; i++) {
				NobTableData.AccountBuffTableData item = new NobTableData.AccountBuffTableData();
				
				item.tableIndex = loader.ReadValue <int>("Buff_Id", i, 0);
				item.buffType = loader.ReadValue <NobDefine.AccountBuffType>("Buff_Type", i, 0);
				item.iconName = loader.ReadValue <string>("Buff_Icon", i, null);
				item.buffDesc = loader.ReadValue <string>("Buff_StringLabel", i, null);
				item.value = loader.ReadValue <int>("Buff_Value", i, 0);
				
				AccountBuffDic.Add(item.tableIndex, item);
			}
		}
			break;
		case READ_TYPE.BIN:
			AccountBuffDic = m_TableChunk.AccountBuffDic;
			break;
		}
	}

	/// <summary>
	/// Kept as a list. GetRewardScoreData finds the first row matching both RS_Group and
	/// RS_PlayCount.
	/// </summary>
	private void LoadRewardScore(string fileName)
	{
		switch (readType) {
		case READ_TYPE.TABLE:
		{
			string data = GetCsvStrings(fileName);
			
			CSVLoader loader = new CSVLoader();
			if (loader.Load (data, ',') == false) {
				
				UnityEngine.Debug.Log (fileName + "data not found!");
				return;
			}
			
			for (int i = 0; i < loader.Rows; i++) {
				NobTableData.RewardScoreTableData item = new NobTableData.RewardScoreTableData();
				
				item.RS_Group = loader.ReadValue <int>("RS_Group", i, 0);
				item.RS_PlayCount = loader.ReadValue <int>("RS_PlayCount", i, 0);
				item.RS_RewCategory = loader.ReadValue <int>("RS_RewCategory", i, 0);
				item.RS_RewIndex = loader.ReadValue <int>("RS_RewItemIndex", i, 0);
				item.RS_RewAmount = loader.ReadValue <int>("RS_RewAmount", i, 0);
				item.RS_RewIcon = loader.ReadValue <string>("RS_RewIcon", i, null);
				
				RewardScoreList.Add(item);
			}
		}
			break;
		case READ_TYPE.BIN:
			RewardScoreList = m_TableChunk.RewardScoreList;
			break;
		}
	}

    /// <summary>
    /// Stored in file order. GetWorldBossRewardData hands out this list as it is.
    /// </summary>
    private void LoadWorldBossReward(string fileName)
    {
        switch (readType)
        {
            case READ_TYPE.TABLE:
                {
                    string data = GetCsvStrings(fileName);

                    CSVLoader loader = new CSVLoader();
                    if (loader.Load(data, ',') == false)
                    {

                        UnityEngine.Debug.Log(fileName + "data not found!");
                        return;
                    }

                    for (int i = 0; i < loader.Rows; i++)
                    {
                        NobTableData.WorldBossRewardTableData item = new NobTableData.WorldBossRewardTableData();

                        item.Boss_RewardIdx = loader.ReadValue<int>("Boss_RewardStep", i, 0);
                        item.Boss_NeedDamge = loader.ReadValue<int>("Boss_NeedDamge", i, 0);
                        item.Boss_RewardAmount = loader.ReadValue<int>("Boss_RewardAmount", i, 0);

                        WorldBossRewardList.Add(item);
                    }
                }
                break;
            case READ_TYPE.BIN:
                WorldBossRewardList = m_TableChunk.WorldBossReward_list;
                break;
        }
    }

	/// <summary>
	/// Stored in file order. The Blason getters index the list by position (Idx - 1), so a row's
	/// place in the file decides which index reaches it. Three numbered material columns of each
	/// kind fill two dictionaries keyed by item type with the amount as the value: one from the
	/// _Nomal columns and one from the _Legend columns.
	/// </summary>
	private void LoadBlasonData(string fileName)
	{
		switch (readType)
		{
		case READ_TYPE.TABLE:
		{
			string data = GetCsvStrings(fileName);
			
			CSVLoader loader = new CSVLoader();
			if (loader.Load(data, ',') == false)
			{
				
				UnityEngine.Debug.Log(fileName + "data not found!");
				return;
			}
			
			for (int i = 0; i < loader.Rows; i++)
			{
				NobTableData.BlasonTableData item = new NobTableData.BlasonTableData();
				
				item.tableIndex = loader.ReadValue<int>("Blason_Index", i, 0);
				item.Blason_Icon = loader.ReadValue<string>("Blason_Icon", i, null);
				item.Blason_Name = loader.ReadValue<string>("Blason_Name", i, null);
				item.Blason_Grade = loader.ReadValue<int>("Blason_Grade", i, 0);
				item.Blason_Step = loader.ReadValue<int>("Blason_Step", i, 0);
				item.Blason_Prob = loader.ReadValue<float>("Blason_Prob", i, 0);
				item.Blason_Status = loader.ReadValue<NobDefine.CHAR_STAT_TYPE>("Blason_Status", i, NobDefine.CHAR_STAT_TYPE.None);
				item.Blason_Value = loader.ReadValue<float>("Blason_Value", i, 0);

				for (int j = 1; j <= 3; j++)
				{
					item.Blason_Normal_Mat_Dic.Add(loader.ReadValue<NobDefine.ITEM_TYPE>("Blason_Material" + j.ToString() + "_Nomal", i, NobDefine.ITEM_TYPE.NONE), loader.ReadValue<int>("Blason_MaterialAmount" + j.ToString() + "_Nomal", i, 0));
					item.Blason_Legend_Mat_Dic.Add(loader.ReadValue<NobDefine.ITEM_TYPE>("Blason_Material" + j.ToString() + "_Legend", i, NobDefine.ITEM_TYPE.NONE), loader.ReadValue<int>("Blason_MaterialAmount" + j.ToString() + "_Legend", i, 0) );
				}

				BlasonList.Add(item);
			}
		}
		break;
		case READ_TYPE.BIN:
			BlasonList = m_TableChunk.Blason_list;
			break;
		}

	}

    /// <summary>
    /// The start year, month, day and hour are kept as raw strings, not parsed.
    /// GetEventAttendTableData matches rows by AttendType and Day.
    /// </summary>
    private void LoadEventAttendTableData(string fileName)
    {
        switch (readType)
        {
            case READ_TYPE.TABLE:
                {
                    string data = GetCsvStrings(fileName);

                    CSVLoader loader = new CSVLoader();
                    if (loader.Load(data, ',') == false)
                    {

                        UnityEngine.Debug.Log(fileName + "data not found!");
                        return;
                    }

                    for (int i = 0; i < loader.Rows; i++)
                    {
                        NobTableData.EventAttendTableData item = new NobTableData.EventAttendTableData();

                        item.tableIndex = loader.ReadValue<int>("AttendIndex", i, 0);
                        item.AttendType = loader.ReadValue<int>("AttendType", i, 0);
                        item.AttendDay = loader.ReadValue<int>("Day", i, 0);
                        item.AttendStartYear = loader.ReadValue<string>("Start_Year", i, null);
                        item.AttendStartMonth = loader.ReadValue<string>("Start_Month", i, null);
                        item.AttendStartDay = loader.ReadValue<string>("Start_Day", i, null);
                        item.AttendStartHour = loader.ReadValue<string>("Start_Hour", i, null);
                        item.AttendCategory = loader.ReadValue<int>("RewCategory", i, 0);
                        item.AttendSubType = loader.ReadValue<int>("RewSubType", i, 0);
                        item.AttendRewIndex = loader.ReadValue<int>("RewIndex", i, 0);
                        item.AttendAmount = loader.ReadValue<int>("RewAmount", i, 0);

                        EventAttendDic.Add(item.tableIndex, item);
                    }
                }
                break;
            case READ_TYPE.BIN:
                EventAttendDic = m_TableChunk.EventAttendDic;
                break;
        }
    }

    /// <summary>
    /// Reads five character group slots, CharGroupIndex1 to CharGroupIndex5, into array positions 0
    /// to 4. The array from CollectTableData must have at least five slots.
    /// </summary>
    private void LoadCollectTableData(string fileName)
    {
        switch (readType)
        {
            case READ_TYPE.TABLE:
                {
                    string data = GetCsvStrings(fileName);

                    CSVLoader loader = new CSVLoader();
                    if (loader.Load(data, ',') == false)
                    {

                        UnityEngine.Debug.Log(fileName + "data not found!");
                        return;
                    }

                    for (int i = 0; i < loader.Rows; i++)
                    {
                        NobTableData.CollectTableData item = new NobTableData.CollectTableData();

                        item.tableIndex = loader.ReadValue<int>("CollectIndex", i, 0);
                        for (int j = 0; j < 5; j++)
                        {
                            item.CharGroupIndex[j] = loader.ReadValue <int>("CharGroupIndex" + (j + 1), i, 0);
                        }
                        item.CollectRewardIndex = loader.ReadValue<int>("RewIndex", i, 0);
                        item.CollectRewardAmount = loader.ReadValue<int>("RewAmount", i, 0);
                        item.LevelRewardIndex = loader.ReadValue<int>("LvMaxRewIndex", i, 0);
                        item.LevelRewardAmount = loader.ReadValue<int>("LvMaxRewAmount", i, 0);
                        item.NameString = loader.ReadValue<string>("NameString", i, null);
                        item.Order = loader.ReadValue<int>("Order", i, 0);

                        CollectDic.Add(item.tableIndex, item);
                    }
                }
                break;
            case READ_TYPE.BIN:
                CollectDic = m_TableChunk.CollectDic;
                break;
        }
    }

    /// <summary>
    /// Keyed by AccessTimeIndex. GetLastRewardTableData walks keys 1 to Count, so it expects these
    /// indexes to run consecutively from 1.
    /// </summary>
    private void LoadAccessEventTableData(string fileName)
    {
        switch (readType)
        {
            case READ_TYPE.TABLE:
                {
                    string data = GetCsvStrings(fileName);

                    CSVLoader loader = new CSVLoader();
                    if (loader.Load(data, ',') == false)
                    {

                        UnityEngine.Debug.Log(fileName + "data not found!");
                        return;
                    }

                    for (int i = 0; i < loader.Rows; i++)
                    {
                        NobTableData.AccessEventTableData item = new NobTableData.AccessEventTableData();

                        item.tableIndex = loader.ReadValue<int>("AccessTimeIndex", i, 0);
                        item.AccessTime = loader.ReadValue<int>("AccessTime", i, 0);
                        item.RewCategory = loader.ReadValue<int>("RewCategory", i, 0);
                        item.RewIndex = loader.ReadValue<int>("RewIndex", i, 0);
                        item.RewAmount = loader.ReadValue<int>("RewAmount", i, 0);
                        item.RewIcon = loader.ReadValue<string>("RewIcon", i, null);

                        AccessEventDic.Add(item.tableIndex, item);
                    }
                }
                break;
            case READ_TYPE.BIN:
                AccessEventDic = m_TableChunk.AccessEventDic;
                break;
        }
    }

    /// <summary>
    /// Rows are split by Terms. A row whose Terms is None serves as the finish row returned by
    /// GetFinishAchieveEventTalbeData, and GetEventQuestCount counts the other rows of a quest
    /// type.
    /// </summary>
    private void LoadAchieveEventTableData(string fileName)
    {
        switch (readType)
        {
            case READ_TYPE.TABLE:
                {
                    string data = GetCsvStrings(fileName);

                    CSVLoader loader = new CSVLoader();
                    if (loader.Load(data, ',') == false)
                    {

                        UnityEngine.Debug.Log(fileName + "data not found!");
                        return;
                    }

                    for (int i = 0; i < loader.Rows; i++)
                    {
                        NobTableData.AchieveEventTableData item = new NobTableData.AchieveEventTableData();

                        item.tableIndex = loader.ReadValue<int>("AchieveIndex", i, 0);
                        item.Quest_Type = loader.ReadValue<int>("AE_QuestType", i, 0);
                        item.Terms = loader.ReadValue<NobDefine.Quest_ActionType>("AE_Terms", i, NobDefine.Quest_ActionType.None);
                        item.TermsAmount = loader.ReadValue<int>("AE_TermsNumber", i, 0);
                        item.RewCateory = loader.ReadValue<NobDefine.ITEM_CATEGORY>("AE_RewCategory", i, NobDefine.ITEM_CATEGORY.NONE);
                        item.RewIndex = loader.ReadValue<int>("AE_RewIndex", i, 0);
                        item.RewAmount = loader.ReadValue<int>("AE_RewAmount", i, 0);
                        item.RewIcon = loader.ReadValue<string>("AE_RewIcon", i, null);
                        item.TextMsg = loader.ReadValue<string>("AE_Title", i, null);

                        AchieveEventDic.Add(item.tableIndex, item);
                    }
                }
                break;
            case READ_TYPE.BIN:
                AchieveEventDic = m_TableChunk.AchieveEventDic;
                break;
        }
    }

    /// <summary>
    /// HP is read as long, unlike the other int stats. Skill indexes, levels, pre-cooldowns and
    /// start times are slash lists, one entry per skill, each parsed separately.
    /// </summary>
    private void LoadGuildRaidMonsterTableData(string fileName)
    {
        switch (readType)
        {
            case READ_TYPE.TABLE:
                {
                    string data = GetCsvStrings(fileName);

                    CSVLoader loader = new CSVLoader();
                    if (loader.Load(data, ',') == false)
                    {

                        UnityEngine.Debug.Log(fileName + "data not found!");
                        return;
                    }

                    for (int i = 0; i < loader.Rows; i++)
                    {
                        NobTableData.GuildMonsterTableData item = new NobTableData.GuildMonsterTableData();

                        item.tableIndex = loader.ReadValue<int>("GRMT_Index", i, 0);
                        item.hp = loader.ReadValue<long>("GRMT_HP", i, 0);
                        item.passiveSkillIndex = getIntsFromString(loader.ReadValue<string>("GRMT_PsSkillIndex", i, null));
                        item.activeSkillIndex = getIntsFromString(loader.ReadValue<string>("GRMT_SkillIndex", i, null));
                        item.passiveSkillLevel = getIntsFromString(loader.ReadValue<string>("GRMT_PsSkillLv", i, null));
                        item.activeSkillLevel = getIntsFromString(loader.ReadValue<string>("GRMT_SkillLv", i, null));
                        item.activeSkillPreCoolTime = getFloatsFromString(loader.ReadValue<string>("GRMT_SkillPreCool", i, null));
                        item.activeSkillWaitTime = getFloatsFromString(loader.ReadValue<string>("GRMT_Skill_StartTime", i, null));
                        item.bossPracString = loader.ReadValue<string>("GRMT_PracString", i, null);

                        GuildRaidMonsterDic.Add(item.tableIndex, item);
                    }
                }
                break;
            case READ_TYPE.BIN:
                GuildRaidMonsterDic = m_TableChunk.GuildRainMonsterDic;
                break;
        }
    }

    /// <summary>
    /// Keyed by RewardStep. Each row holds the damage required and the guild point reward for that
    /// step.
    /// </summary>
    private void LoadGuildRaidRewardTableData(string fileName)
    {
        switch (readType)
        {
            case READ_TYPE.TABLE:
                {
                    string data = GetCsvStrings(fileName);

                    CSVLoader loader = new CSVLoader();
                    if (loader.Load(data, ',') == false)
                    {

                        UnityEngine.Debug.Log(fileName + "data not found!");
                        return;
                    }

                    for (int i = 0; i < loader.Rows; i++)
                    {
                        NobTableData.GuildRaidRewardTableData item = new NobTableData.GuildRaidRewardTableData();

                        item.tableIndex = loader.ReadValue<int>("RewardStep", i, 0);
                        item.needDamage = loader.ReadValue <int>("NeedDamge", i, 0);
                        item.rewardGuildPoint = loader.ReadValue<int>("RewardAmount", i, 0);

                        GuildRaidRewardDic.Add(item.tableIndex, item);
                    }
                }
                break;
            case READ_TYPE.BIN:
                GuildRaidRewardDic = m_TableChunk.GuildRaidRewardDic;
                break;
        }
    }

    /// <summary>
    /// Rows whose Combination_ShowType is not exactly 1 are skipped entirely and never reach
    /// CombinationDic, so they cannot be looked up. Arrays have fixed sizes of 2 subtypes, 3 goods
    /// and 6 ingredients. Column names are built with a 1-based suffix, for example Sub_Type1 and
    /// Sub_Type2 for positions 0 and 1.
    /// </summary>
    private void LoadCombinationTableData(string fileName)
    {
        switch (readType)
        {
            case READ_TYPE.TABLE:
                {
                    string data = GetCsvStrings(fileName);

                    CSVLoader loader = new CSVLoader();
                    if (loader.Load(data, ',') == false)
                    {

                        UnityEngine.Debug.Log(fileName + "data not found!");
                        return;
                    }

                    for (int i = 0; i < loader.Rows; i++)
                    {
                        bool showType = loader.ReadValue<int>("Combination_ShowType", i, 0).Equals(1);
                        if (showType == false)
                            continue;

                        NobTableData.CombinationTableData item = new NobTableData.CombinationTableData();

                        item.tableIndex = loader.ReadValue<int>("Combi_Index", i, 0);
                        item.rewardIndex = loader.ReadValue<int>("RewardIndex", i, 0);
                        item.combinationType = loader.ReadValue<NobDefine.COMBINATION_TYPE>("Type", i, NobDefine.COMBINATION_TYPE.Normal);
                        item.combinationSubType = new NobDefine.COMBINATION_SUBTYPE[2];
                        for (int j = 0; j < 2; j++)
                        {
                            string key = Util.CombineString("Sub_Type", (j + 1).ToString());
                            item.combinationSubType[j] = loader.ReadValue<NobDefine.COMBINATION_SUBTYPE>(key, i, 0);
                        }
                        item.rewardCategory = loader.ReadValue<NobDefine.ITEM_CATEGORY>("RewardCategory", i, NobDefine.ITEM_CATEGORY.NONE);
                        item.coolTime = loader.ReadValue<int>("Combination_CoolTime", i, 0);
                        item.goodsIndexList = new int[3];
                        item.goodsAmountList = new int[3];
                        for (int j = 0; j < 3; j++)
                        {
                            string key = Util.CombineString("Combi_GoodsIndex", (j + 1).ToString());
                            string amount = Util.CombineString("Combi_GoodsAmount", (j + 1).ToString());
                            item.goodsIndexList[j] = loader.ReadValue<int>(key, i, 0);
                            item.goodsAmountList[j] = loader.ReadValue<int>(amount, i, 0);
                        }
                        item.ingredientList = new int[6];
                        for (int j = 0; j < 6; j++)
                        {
                            string key = Util.CombineString("Combi_Ingredient", (j + 1).ToString());
                            item.ingredientList[j] = loader.ReadValue<int>(key, i, 0);
                        }
                        item.order = loader.ReadValue<int>("Order", i, 0);

                        CombinationDic.Add(item.tableIndex, item);
                    }
                }
                break;
            case READ_TYPE.BIN:
                CombinationDic = m_TableChunk.CombinationDic;
                break;
        }
    }

    /// <summary>
    /// Keyed by Ingredient_Index. The character group, level, grade and origin columns describe
    /// what a combination slot accepts.
    /// </summary>
    private void LoadCombIngredientTableData(string fileName)
    {
        switch (readType)
        {
            case READ_TYPE.TABLE:
                {
                    string data = GetCsvStrings(fileName);

                    CSVLoader loader = new CSVLoader();
                    if (loader.Load(data, ',') == false)
                    {

                        UnityEngine.Debug.Log(fileName + "data not found!");
                        return;
                    }

                    for (int i = 0; i < loader.Rows; i++)
                    {
                        NobTableData.CombIngreTableData item = new NobTableData.CombIngreTableData();

                        item.tableIndex = loader.ReadValue<int>("Ingredient_Index", i, 0);
                        item.ingredientType = loader.ReadValue<NobDefine.COMB_INGRE_TYPE>("Ingredient_Type", i, NobDefine.COMB_INGRE_TYPE.MIN_VALUE_CHAR);
                        item.ingredientCategory = loader.ReadValue<NobDefine.ITEM_CATEGORY>("Ingredient_Category", i, NobDefine.ITEM_CATEGORY.NONE);
                        item.ingredientGroupID = loader.ReadValue<int>("Ingredient_CharGroupID", i, 0);
                        item.ingredientLevel = loader.ReadValue<int>("Ingredient_CharLv", i, 0);
                        item.ingredientGrade = loader.ReadValue<int>("Ingredient_CharGrade", i, 0);
                        item.ingredientOriginValue = loader.ReadValue<int>("Ingredient_Viviparity", i, 0);

                        CombIngredientDic.Add(item.tableIndex, item);
                    }
                }
                break;
            case READ_TYPE.BIN:
                CombIngredientDic = m_TableChunk.CombIngredientDic;
                break;
        }
    }

    /// <summary>
    /// Reads Position_1 through Position_30 into array positions 0 to 29. BattlePosition from
    /// GuildWarFormatTableData must hold at least 30 entries.
    /// </summary>
    private void LoadGuildWarFormatTableData(string fileName)
    {
        switch (readType)
        {
            case READ_TYPE.TABLE:
                {
                    string data = GetCsvStrings(fileName);

                    CSVLoader loader = new CSVLoader();
                    if (loader.Load(data, ',') == false)
                    {

                        UnityEngine.Debug.Log(fileName + "data not found!");
                        return;
                    }

                    for (int i = 0; i < loader.Rows; i++)
                    {
                        NobTableData.GuildWarFormatTableData item = new NobTableData.GuildWarFormatTableData();
                        item.tableIndex = loader.ReadValue<int>("List_Number", i, 0);
                        for (int j = 0; j < 30; j++)
                        {
                            item.BattlePosition[j] = loader.ReadValue<int>("Position_" + (j + 1), i, 0);
                        }
                        GuildWarFormatDic.Add(item.tableIndex, item);
                    }
                }
                break;
            case READ_TYPE.BIN:
                {
                    GuildWarFormatDic = m_TableChunk.GuildWarFormatDic;
                }
                break;
        }
    }

	/// <summary>
	/// Each row is one level of an improvement group. GetCharImproveTableData(group, level) and
	/// GetCharImproveMaxLevel scan by those two columns rather than by the Lab_Index key.
	/// </summary>
	private void LoadCharImproveTableData(string fileName)
	{
		switch (readType)
		{
			case READ_TYPE.TABLE:
			{
				string data = GetCsvStrings(fileName);
				
				CSVLoader loader = new CSVLoader();
				if (loader.Load(data, ',') == false)
				{
					
					UnityEngine.Debug.Log(fileName + "data not found!");
					return;
				}
				
				for (int i = 0; i < loader.Rows; i++)
				{
					NobTableData.CharacterImproveTableData item = new NobTableData.CharacterImproveTableData();
					
					item.tableIndex = loader.ReadValue<int>("Lab_Index", i, 0);
					item.group = loader.ReadValue<int>("Lab_Group", i, 0);
					item.level = loader.ReadValue<int>("Lab_Level", i, 0);
					item.type = loader.ReadValue<NobDefine.CHAR_IMPROVE_TYPE>("Lab_Type", i, NobDefine.CHAR_IMPROVE_TYPE.Stat);
					item.statType = loader.ReadValue<NobDefine.CHAR_STAT_TYPE>("Lab_Status", i, NobDefine.CHAR_STAT_TYPE.None);
					item.value = loader.ReadValue<float>("Lab_Value", i, 0);
					item.skillType = loader.ReadValue<NobDefine.SKILL_TYPE>("Lab_SkillType", i, NobDefine.SKILL_TYPE.Leader);
					item.materialIndex1 = loader.ReadValue<int>("Lab_MaterialIndex1", i, 0);
					item.materialAmount1 = loader.ReadValue<int>("Lab_MaterialAmount1", i, 0);
					item.materialIndex2 = loader.ReadValue<int>("Lab_MaterialIndex2", i, 0);
					item.materialAmount2 = loader.ReadValue<int>("Lab_MaterialAmount2", i, 0);
					item.iconName = loader.ReadValue<string>("Lab_Icon", i, null);
					item.improveName = loader.ReadValue<string>("Lab_Name", i, null);
					item.growType = loader.ReadValue<NobDefine.CHAR_IMPROVE_GROW_TYPE>("Lab_GrowType", i, NobDefine.CHAR_IMPROVE_GROW_TYPE.Fix);
					item.exchangeAmount1 = loader.ReadValue<int>("Lab_ExchangeAmount1", i, 0);
					item.exchangeAmount2 = loader.ReadValue<int>("Lab_ExchangeAmount2", i, 0);

					CharImproveDic.Add(item.tableIndex, item);
				}
			}
			break;
			
			case READ_TYPE.BIN:
			{
				CharImproveDic = m_TableChunk.CharImproveDic;
			}
			break;
		}
	}

	/// <summary>
	/// Rows are grouped by Index. The first row for an index creates the entry, and every row adds
	/// its Day-to-RewardIndex pair to that entry's rewardDic. Example: rows (7, day 1, 900) and (7,
	/// day 2, 901) give one entry with two days.
	/// </summary>
	private void LoadDayPackageData(string fileName)
	{
		switch (readType)
		{
			case READ_TYPE.TABLE:
			{
				string data = GetCsvStrings(fileName);
				
				CSVLoader loader = new CSVLoader();
				if (loader.Load(data, ',') == false)
				{
					
					UnityEngine.Debug.Log(fileName + "data not found!");
					return;
				}
				
				for (int i = 0; i < loader.Rows; i++)
				{
					int index = loader.ReadValue<int>("Index", i, 0);

					if( !DayPackageDic.ContainsKey( index ) )
					{
						NobTableData.DayPackageTableData item = new NobTableData.DayPackageTableData();
						item.tableIndex = index;
						DayPackageDic.Add( index, item );
					}

					int day = loader.ReadValue<int>("Day", i, 0);
					int reward = loader.ReadValue<int>("RewardIndex", i, 0);
					DayPackageDic[index].rewardDic.Add( day, reward );
				}
			}
			break;
			
			case READ_TYPE.BIN:
			{
				DayPackageDic = m_TableChunk.DayPackageDic;
			}
			break;
		}
	}

	/// <summary>
	/// Kept as a list. GetAdventureTableData returns the first row with a given Difficulty.
	/// </summary>
	private void LoadAdventureData(string fileName)
	{
		switch (readType)
		{
			case READ_TYPE.TABLE:
			{
				string data = GetCsvStrings(fileName);
	
				CSVLoader loader = new CSVLoader();
				if (loader.Load(data, ',') == false)
				{
					
					UnityEngine.Debug.Log(fileName + "data not found!");
					return;
				}

                for (int i = 0; i < loader.Rows; i++)
                {
                    NobTableData.AdventureTableData item = new NobTableData.AdventureTableData()
                    {
                        Difficulty = loader.ReadValue<int>("Difficulty", i, 0),
                        EnergyUse = loader.ReadValue<int>("EnergyUse", i, 0),
                        Success = loader.ReadValue<int>("Success", i, 0),
                        Time = loader.ReadValue<int>("Time", i, 0),
                        PartyMin = loader.ReadValue<int>("PartyMin", i, 0),
                        PartyMax = loader.ReadValue<int>("PartyMax", i, 0)
                    };

                    AdventureList.Add(item);
                }
				
			}
			break;
			
			case READ_TYPE.BIN:
			{
                AdventureList = m_TableChunk.Adventure_list;
			}
			break;
		}
	}

	/// <summary>
	/// ConditionIndex always receives four entries and RewardIndex five, zeros included. Position k
	/// in each list matches column number k + 1 whether or not that cell is filled.
	/// </summary>
	private void LoadAdventureConditionData(string fileName)
	{
		switch (readType)
		{
			case READ_TYPE.TABLE:
			{
				string data = GetCsvStrings(fileName);
				
				CSVLoader loader = new CSVLoader();
				if (loader.Load(data, ',') == false)
				{
					
					UnityEngine.Debug.Log(fileName + "data not found!");
					return;
				}
				
				for (int i = 0; i < loader.Rows; i++)
				{
					NobTableData.AdventureConditionTableData item = new NobTableData.AdventureConditionTableData()
					{
						tableIndex = loader.ReadValue<int>("Index", i, 0),
						ConditionGroup = loader.ReadValue<int>("ConditionGroup", i, 0),
						ConditionValue = loader.ReadValue<int>("ConditionValue", i, 0),
						ConditionType = loader.ReadValue<NobTableData.AdventureConditionTableData.CONDITION_TYPE>("ConditionType", i, NobTableData.AdventureConditionTableData.CONDITION_TYPE.none),
						NameString = loader.ReadValue<string>("NameString", i, null),
						StoryString = loader.ReadValue<string>("StoryString", i, null),
						SuccessRewardIndex = loader.ReadValue<int>("SuccessReward", i, 0)
					};
					
					item.ConditionIndex = new List<int>();
					for(int j = 1; j <= 4; j++)
					{
						item.ConditionIndex.Add(loader.ReadValue<int>("ConditionIndex" + j, i, 0));
					}
					item.RewardIndex = new List<int>();
					for(int j = 1; j <= 5; j++)
					{
						item.RewardIndex.Add(loader.ReadValue<int>("RewardIndex" + j, i, 0));
					}
					
					AdventureConditionDic.Add(item.tableIndex, item);
				}
			}
			break;
			
			case READ_TYPE.BIN:
			{
				AdventureConditionDic = m_TableChunk.AdventureConditionDic;
			}
			break;
		}
	}

	/// <summary>
	/// Needs CharDataDic and SkillOptionTableDataDic already loaded; CharTable and SkillOptionTable
	/// come before Sw_SkillTable in CreateLoadList.
	/// </summary>
	private void LoadSubItemTableData(string fileName)
	{
		switch (readType)
		{
			case READ_TYPE.TABLE:
			{
				string data = GetCsvStrings(fileName);
	
				CSVLoader loader = new CSVLoader();
				if (loader.Load(data, ',') == false)
				{
					
					UnityEngine.Debug.Log(fileName + "data not found!");
					return;
				}
				
				for (int i = 0; i < loader.Rows; i++)
				{
					NobTableData.SubItemTableData item = new NobTableData.SubItemTableData()
					{
						tableIndex = loader.ReadValue<int>("Sw_Index", i, 0),
						BaseSkillOptionList = new List<NobTableData.SkillOptionTableData>(),
						UniqueTargetCharTableIndex = loader.ReadValue<int>("Sw_CharIndex", i, 0),
						UniqueSkillOptionList = new List<NobTableData.SkillOptionTableData>()
					};

                    // Character indexes 1 and 2 get group 0 without a lookup. Any other
                    // Sw_CharIndex, including 0, is looked up in CharDataDic and must exist there,
                    // because groupIndex is read from the result directly.
                    if (item.UniqueTargetCharTableIndex == 2 || item.UniqueTargetCharTableIndex == 1)
                    {
                        item.UniqueTargetCharGroupIdx = 0;
                    }
                    else
                    {
                        item.UniqueTargetCharGroupIdx = GetCharData(item.UniqueTargetCharTableIndex).groupIndex;
                    }

                    // Up to three base options are read. Zero cells are skipped, and an index
                    // missing from SkillOptionTableDataDic is logged and left out, so the list can
                    // hold fewer than three entries.
                    for (int j = 1; j <= 3; j++)
					{
						int skillOptIndex = loader.ReadValue<int>("Sw_OptionIndex" + j, i, 0);
						if (skillOptIndex != 0)
						{
							NobTableData.SkillOptionTableData table = GetSkillOptionTableData(skillOptIndex);
							if (table == null)
							{
								Debuger.LogError(item.tableIndex + ".Sw_OptionIndex" + j + " " + skillOptIndex + " - skill option" + "NotFound");
							}
							else
							{
								item.BaseSkillOptionList.Add(table);
							}
						}
                    }

                    // This loop runs once, so only Sw_UniqueOptionIndex1 is read, with the same
                    // skip and log rules as the base options.
                    for (int j = 1; j <= 1; j++)
                    {
                        int skillOptIndex = loader.ReadValue<int>("Sw_UniqueOptionIndex" + j, i, 0);
                        if (skillOptIndex != 0)
                        {
                            NobTableData.SkillOptionTableData table = GetSkillOptionTableData(skillOptIndex);
                            if (table == null)
                            {
                                Debuger.LogError(item.tableIndex + ".Sw_UniqueOptionIndex" + j + " " + skillOptIndex + " - skill option" + "NotFound");
                            }
                            else
                            {
                                item.UniqueSkillOptionList.Add(table);
                            }
                        }
                    }

                    SubItemTableDataDic.Add(item.tableIndex, item);
				}
			}
			break;
			
			case READ_TYPE.BIN:
			{
                SubItemTableDataDic = m_TableChunk.SubItemTableDataDic;
			}
			break;
		}
	}

	/// <summary>
	/// tableIndex holds the grade, so several rows share it. Rows stay in a list, and
	/// GetSubItemEnchantData scans for the pair of grade and enchant level.
	/// </summary>
	private void LoadSubItemEnchantTableData(string fileName)
	{
		switch (readType)
		{
			case READ_TYPE.TABLE:
			{
				string data = GetCsvStrings(fileName);
	
				CSVLoader loader = new CSVLoader();
				if (loader.Load(data, ',') == false)
				{
					
					UnityEngine.Debug.Log(fileName + "data not found!");
					return;
				}
				
				for (int i = 0; i < loader.Rows; i++)
				{
					NobTableData.SubItemEnchantTableData item = new NobTableData.SubItemEnchantTableData()
					{
						tableIndex = loader.ReadValue<int>("Sw_Grade", i, 0),
						lv = loader.ReadValue<int>("Sw_EnchantLv", i, 0),
						amount = loader.ReadValue<int>("Sw_ExpMax", i, 0),
						value = loader.ReadValue<int>("Sw_Cost", i, 0),
					};

                    SubItemEnchantTableDataList.Add(item);
                }
			}
			break;
			
			case READ_TYPE.BIN:
			{
                SubItemEnchantTableDataList = m_TableChunk.SubItemEnchantData_list;
			}
			break;
		}
	}

	/// <summary>
	/// Keyed by grade (Sw_Grade), one row per grade, holding the upgrade and compose costs.
	/// </summary>
	private void LoadSubItemUpgradeTableData(string fileName)
	{
		switch (readType)
		{
			case READ_TYPE.TABLE:
			{
				string data = GetCsvStrings(fileName);
	
				CSVLoader loader = new CSVLoader();
				if (loader.Load(data, ',') == false)
				{
					
					UnityEngine.Debug.Log(fileName + "data not found!");
					return;
				}
				
				for (int i = 0; i < loader.Rows; i++)
				{
					NobTableData.SubItemUpgradeTableData item = new NobTableData.SubItemUpgradeTableData()
					{
						tableIndex = loader.ReadValue<int>("Sw_Grade", i, 0),
						amount = loader.ReadValue<int>("Sw_CostCount", i, 0),
						value = loader.ReadValue<int>("Sw_CostUpgrade", i, 0),
						CombineValue = loader.ReadValue<int>("Sw_CostCompose", i, 0)
					};

                    SubItemUpgradeTableDataDic.Add(item.tableIndex, item);
                }
			}
			break;
			
			case READ_TYPE.BIN:
			{
                SubItemUpgradeTableDataDic = m_TableChunk.SubItemUpgradeTableDataDic;
			}
			break;
		}
	}

    /// <summary>
    /// This is the only table read with a tab separator. values always has two entries, .ko at
    /// position 0 and .en at position 1, and ReplaceLocaleData picks one by the current language's
    /// integer value.
    /// </summary>
    private void LoadLocaleList(string fileName)
    {
        switch (readType)
        {
        case READ_TYPE.TABLE:
            {
                string data = GetCsvStrings(fileName);

                CSVLoader loader = new CSVLoader();
                if (loader.Load(data, '\t') == false)
                {

                    UnityEngine.Debug.Log(fileName + "data not found!");
                    return;
                }

                for (int i = 0; i < loader.Rows; i++)
                {
                    NobTableData.LocaleData item = new NobTableData.LocaleData()
                    {
                        key = loader.ReadValue<string>("Key", i, null),
                        values = new List<string>() {
                            loader.ReadValue<string>(".ko", i, null),
                            loader.ReadValue<string>(".en", i, null),
                        }
                    };

                    // The sheet stores line breaks as the two characters backslash and n; they are
                    // turned into real newlines here. A cell reading Line1\nLine2 becomes two
                    // lines. Null or empty values are left as they are.
                    for (int j = 0; j < item.values.Count; j++)
                        if (!string.IsNullOrEmpty(item.values[j]))
                            item.values[j] = item.values[j].Replace("\\n", "\n");

                    LocaleList.Add(item);
                }
            }
            break;
        case READ_TYPE.BIN:
            {
                LocaleList = m_TableChunk.LocaleList;
            }
            break;
        }
    }

    /// <summary>
    /// Reads up to six ability slots and stops at the first zero type, so an empty slot ends the
    /// row's list. The integer type is cast straight to CHAR_STAT_TYPE. Rows with no ability at all
    /// are dropped from GuildWarBuffList.
    /// </summary>
    private void LoadGuildWarBuffList(string fileName)
    {
        switch (readType)
        {
        case READ_TYPE.TABLE:
            {
                string data = GetCsvStrings(fileName);

                CSVLoader loader = new CSVLoader();
                if (loader.Load(data, ',') == false)
                {

                    UnityEngine.Debug.Log(fileName + "data not found!");
                    return;
                }

                for (int i = 0; i < loader.Rows; i++)
                {
                    NobTableData.GuildWarBuffData item = new NobTableData.GuildWarBuffData();
                    item.tableIndex = loader.ReadValue<int>("War_Index", i, 0);
                    item.team = loader.ReadValue<TEAM_TYPE>("War_Type", i, TEAM_TYPE.MYTEAM);
                    item.area = loader.ReadValue<int>("War_Number", i, 0);
                    item.dataGroup = new List<NobTableData.GuildWarBuffData.DataGroup>();
                    for (int j = 1; j <= 6; j++)
                    {
                        int tableIndex = loader.ReadValue<int>("War_AbilityType0" + j, i, 0);
                        if (tableIndex == 0) break;
                        NobTableData.GuildWarBuffData.DataGroup groupData = new NobTableData.GuildWarBuffData.DataGroup();
                        groupData.type = (NobDefine.CHAR_STAT_TYPE)tableIndex;
                        groupData.value = loader.ReadValue<float>("War_Value0" + j, i, 0);
                        groupData.iconName = loader.ReadValue<string>("War_Icon0" + j, i, null);
                        item.dataGroup.Add(groupData);
                    }

                    if (item.dataGroup.Count != 0)
                    {
                        GuildWarBuffList.Add(item);
                    }
                }
            }
            break;
        case READ_TYPE.BIN:
            {
                GuildWarBuffList = m_TableChunk.GuildWarBuffList;
            }
            break;
        }
    }

	/// <summary>
	/// Stored in file order as a list with no key. Each row holds the match and battle point values
	/// for one step.
	/// </summary>
	private void LoadBattleZoneTableData(string fileName)
	{
		switch (readType)
		{
		case READ_TYPE.TABLE:
		{
			string data = GetCsvStrings(fileName);
			
			CSVLoader loader = new CSVLoader();
			if (loader.Load(data, ',') == false)
			{
				UnityEngine.Debug.Log(fileName + "data not found!");
				return;
			}
			
			for (int i = 0; i < loader.Rows; i++)
			{
				NobTableData.BattleZoneTableData item = new NobTableData.BattleZoneTableData();
				item.index = loader.ReadValue<int>("Index", i, 0);
				item.step = loader.ReadValue<int>("Step", i, 0);
				item.match = loader.ReadValue<int>("Match", i, 0);
				item.matchUp = loader.ReadValue<int>("Match_Up", i, 0);
				item.matchDown = loader.ReadValue<int>("Match_Down", i, 0);
				item.battlePoint = loader.ReadValue<int>("BattlePoint", i, 0);
				
				BattleZoneList.Add(item);
			}
		}
		break;
		case READ_TYPE.BIN:
		{
			BattleZoneList = m_TableChunk.BattleZoneList;
		}
			break;
		}
	}

    /// <summary>
    /// Reads Link_1 to Link_6. Zero links are skipped but reading continues, so a gap in the middle
    /// does not hide later links.
    /// </summary>
    private void LoadPowerWarfareLinkData(string fileName)
    {
        switch (readType)
        {
            case READ_TYPE.TABLE:
                {
                    string data = GetCsvStrings(fileName);

                    CSVLoader loader = new CSVLoader();
                    if (loader.Load(data, ',') == false)
                    {

                        UnityEngine.Debug.Log(fileName + " data not found!");
                        return;
                    }

                    for (int i = 0; i < loader.Rows; i++)
                    {
                        NobTableData.PowerWarfareLinkTableData item = new NobTableData.PowerWarfareLinkTableData();

                        item.tableIndex = loader.ReadValue<int>("AreaNumber", i, 0);
                        item.linkAreas = new List<int>();

                        for (int j = 1; j < 7; j++)
                        {
                            int link = loader.ReadValue<int>("Link_" + j, i, 0);

                            if (!link.Equals(0))
                            {
                                item.linkAreas.Add(link);
                            }
                        }
                        item.posX = loader.ReadValue<float>("position_X", i, 0);
                        item.posY = loader.ReadValue<float>("position_Y", i, 0);

                        PowerWarfareLinkDic.Add(item.tableIndex, item);
                    }
                }
                break;

            case READ_TYPE.BIN:
                {
                    PowerWarfareLinkDic = m_TableChunk.PowerWarfareLinkDic;
                }
                break;
        }
    }

    /// <summary>
    /// Four slots are read into three parallel lists that always get four entries, zeros and None
    /// included. Position j - 1 in each list describes the same slot.
    /// </summary>
    private void LoadPowerWarfareBuffData(string fileName)
    {
        switch (readType)
        {
            case READ_TYPE.TABLE:
                {
                    string data = GetCsvStrings(fileName);

                    CSVLoader loader = new CSVLoader();
                    if (loader.Load(data, ',') == false)
                    {

                        UnityEngine.Debug.Log(fileName + " data not found!");
                        return;
                    }

                    for (int i = 0; i < loader.Rows; i++)
                    {
                        NobTableData.PowerWarfareBuffTableData item = new NobTableData.PowerWarfareBuffTableData();

                        item.tableIndex = loader.ReadValue<int>("AreaIndex", i, 0);
                        item.buffCharGroupIndexs = new List<int>();
                        item.buffCharStatTypes = new List<NobDefine.CHAR_CONDITION_TYPE>();
                        item.buffCharStatValues = new List<float>();

                        for (int j = 1; j < 5; j++)
                        {
                            int charGroup = loader.ReadValue<int>("CharGroup_" + j, i, 0);
                            item.buffCharGroupIndexs.Add(charGroup);

                            NobDefine.CHAR_CONDITION_TYPE statType = loader.ReadValue<NobDefine.CHAR_CONDITION_TYPE>("AbilityType_0" + j, i, NobDefine.CHAR_CONDITION_TYPE.None);
                            item.buffCharStatTypes.Add(statType);

                            float value = loader.ReadValue<float>("AbilityValue_0" + j, i, 0);
                            item.buffCharStatValues.Add(value);
                        }

                        PowerWarfareBuffDic.Add(item.tableIndex, item);
                    }
                }
                break;

            case READ_TYPE.BIN:
                {
                    PowerWarfareBuffDic = m_TableChunk.PowerWarfareBuffDic;
                }
                break;
        }
    }

    /// <summary>
    /// isWaken is set only by the exact value 1. GetSoulFragmentData matches rows on origin value,
    /// grade and this flag.
    /// </summary>
    private void LoadSoulFragmentData(string fileName)
    {
        switch (readType)
        {
            case READ_TYPE.TABLE:
                {
                    string data = GetCsvStrings(fileName);

                    CSVLoader loader = new CSVLoader();
                    if (loader.Load(data, ',') == false)
                    {

                        UnityEngine.Debug.Log(fileName + " data not found!");
                        return;
                    }

                    for (int i = 0; i < loader.Rows; i++)
                    {
                        NobTableData.SoulFragmentData item = new NobTableData.SoulFragmentData();

                        item.tableIndex = loader.ReadValue<int>("Sf_Index", i, 0);
                        item.originValue = loader.ReadValue<int>("Sf_Birth", i, 0);
                        item.grade = loader.ReadValue<int>("Sf_Grade", i, 0);
                        item.isWaken = loader.ReadValue<int>("Sf_WakeType", i, 0).Equals(1);
                        item.soulfragment = loader.ReadValue<int>("Sf_SoulFragment", i, 0);
                        item.gold = loader.ReadValue<int>("Sf_Gold", i, 0);

                        SoulFragmentDic.Add(item.tableIndex, item);
                    }
                }
                break;
            case READ_TYPE.BIN:
                SoulFragmentDic = m_TableChunk.SoulFragmentDic;
                break;
        }
    }

    /// <summary>
    /// costumeAbilityDic always gets keys 1, 2 and 3, even when a slot's stat type is None. Readers
    /// therefore see three slots per costume.
    /// </summary>
    private void LoadCostumeTableData(string fileName)
    {
        switch (readType)
        {
            case READ_TYPE.TABLE:
                {
                    string data = GetCsvStrings(fileName);

                    CSVLoader loader = new CSVLoader();
                    if (loader.Load(data, ',') == false)
                    {

                        UnityEngine.Debug.Log(fileName + " data not found!");
                        return;
                    }

                    for (int i = 0; i < loader.Rows; i++)
                    {
                        NobTableData.CostumeTableData item = new NobTableData.CostumeTableData();

                        item.tableIndex = loader.ReadValue<int>("CST_Index", i, 0);
                        item.name = loader.ReadValue<string>("CST_NameString", i, null);
                        item.icon = loader.ReadValue<string>("CST_Icon", i, null);
                        item.equipGroupIndex = loader.ReadValue<int>("CST_CharGroup", i, 0);
                        item.type = loader.ReadValue<NobDefine.COSTUMESHOP_PERIOD_TYPE>("CST_Type", i, NobDefine.COSTUMESHOP_PERIOD_TYPE.NORMAL);
                        item.grade = loader.ReadValue<int>("CST_Grade", i, 0);

                        item.costumeAbilityDic = new NobTableData.CostumeTableData.customDic();
                        for (int j = 1; j <= 3; j++)
                        {
                            NobTableData.CostumeAbility ability = new NobTableData.CostumeAbility();
                            NobDefine.CHAR_STAT_TYPE statType = loader.ReadValue<NobDefine.CHAR_STAT_TYPE>("CST_AbilityType" + j, i, NobDefine.CHAR_STAT_TYPE.None);
                            float value = loader.ReadValue<float>("CST_AbilityValue" + j, i, 0);
                            ability.statType = statType;
                            ability.value = value;

                            item.costumeAbilityDic.Add(j, ability);
                        }

                        CostumeDic.Add(item.tableIndex, item);
                    }
                }
                break;
            case READ_TYPE.BIN:
                CostumeDic = m_TableChunk.CostumeDic;
                break;
        }
    }

    /// <summary>
    /// Must run after Load, because it reads the loaded tables and LanguageManager.CurrentLanguage.
    /// The language's integer value indexes each LocaleData.values list (0 for .ko, 1 for .en when
    /// parsed from CSV). LocaleList is cleared afterwards, so a later Load finds it empty and calls
    /// its loader again.
    /// </summary>
    public void ReplaceLocaleData()
    {
        int lang = (int)LanguageManager.CurrentLanguage;
        foreach (var item in LocaleList)
            LanguageManager.AddValue(item.key, item.values[lang]);
        LocaleList.Clear();

        // Each text field holds a locale key from its table and is overwritten with GetText's
        // result. A second call to this method would pass the already translated text back into
        // GetText as a key.
        foreach (var item in CharDataDic)
        {
            item.Value.name = LanguageManager.GetText(item.Value.name);
            item.Value.desc = LanguageManager.GetText(item.Value.desc);
            item.Value.lobbyMent = LanguageManager.GetText(item.Value.lobbyMent);
            item.Value.bossMent = LanguageManager.GetText(item.Value.bossMent);
        }

        foreach (var item in MapInfoDataDic)
        {
            item.Value.mapName = LanguageManager.GetText(item.Value.mapName);
            item.Value.stageTitle = LanguageManager.GetText(item.Value.stageTitle);
            item.Value.stageStory = LanguageManager.GetText(item.Value.stageStory);
        }

        foreach (var item in SkillTableDataDic)
        {
            var value = item.Value;
            value.name = LanguageManager.GetText(value.name);
            value.desc = LanguageManager.GetText(value.desc);
            value.effectText = LanguageManager.GetText(value.effectText);
            value.chainString = LanguageManager.GetText(value.chainString);

            // Skill options are linked here rather than in LoadSkill. options[i] gets the row for
            // optionIndex[i], which is null when the index is 0 or unknown, and options must have
            // at least as many slots as optionIndex. mainOption is always slot 0.
            // bubbleOptionIndex is compared with the slot position i, not a table index, so a
            // value of 1 selects options[1], and a value outside the array leaves bubbleOption
            // unset.
            for (int i = 0; i < value.optionIndex.Length; i++)
            {
                value.options[i] = GetSkillOptionTableData(value.optionIndex[i]);

                if (i.Equals(0))
                    value.mainOption = value.options[i];
                if (i.Equals(value.bubbleOptionIndex))
                    value.bubbleOption = value.options[i];
            }
        }

        foreach (var item in ItemDataDic)
        {
            item.Value.name = LanguageManager.GetText(item.Value.name);
            item.Value.desc = LanguageManager.GetText(item.Value.desc);
        }

        foreach (var item in DialogueList)
            item.talk = LanguageManager.GetText(item.talk);

        foreach (var item in RewardRankingDic)
            item.Value.msg = LanguageManager.GetText(item.Value.msg);

        foreach (var item in ShopDic)
            item.Value.goodsName = LanguageManager.GetText(item.Value.goodsName);

        foreach (var item in LoadingDic)
            item.Value.loadingLabel = LanguageManager.GetText(item.Value.loadingLabel);

        foreach (var item in QuestDic)
        {
            item.Value.title = LanguageManager.GetText(item.Value.title);
            item.Value.text = LanguageManager.GetText(item.Value.text);
        }

        foreach (var item in AccountDic)
            item.Value.SmartLocalKey = LanguageManager.GetText(item.Value.SmartLocalKey);

        foreach (var item in AccountBuffDic)
            item.Value.buffDesc = LanguageManager.GetText(item.Value.buffDesc);

        foreach (var item in PVPLeagueInfoDic)
            item.Value.leagueName = LanguageManager.GetText(item.Value.leagueName);

        foreach (var item in CollectDic)
            item.Value.NameString = LanguageManager.GetText(item.Value.NameString);

        foreach (var item in AchieveEventDic)
            item.Value.TextMsg = LanguageManager.GetText(item.Value.TextMsg);

        foreach (var item in GuildRaidMonsterDic)
            item.Value.bossPracString = LanguageManager.GetText(item.Value.bossPracString);

        foreach (var item in AdventureConditionDic)
        {
            item.Value.NameString = LanguageManager.GetText(item.Value.NameString);
            item.Value.StoryString = LanguageManager.GetText(item.Value.StoryString);
        }

        foreach (var item in CharImproveDic)
            item.Value.improveName = LanguageManager.GetText(item.Value.improveName);

        foreach (var item in CostumeDic)
            item.Value.name = LanguageManager.GetText(item.Value.name);
    }

    /// <summary>
    /// Returns null for an unknown index. Most single-key getters below follow this pattern of a
    /// ContainsKey test followed by the indexer.
    /// </summary>
    public NobTableData.CharTableData GetCharData(int tableIndex)
    {
        if (CharDataDic.ContainsKey(tableIndex))
            return CharDataDic [tableIndex];
        else
            return null;
    }

    /// <summary>
    /// Returns the first character in enumeration order whose groupIndex matches, or null. When
    /// several rows share the group, which one comes back depends on that order, not on any field
    /// value.
    /// </summary>
    public NobTableData.CharTableData GetCharGroupData(int group)
    {
        var it = this.CharDataDic.GetEnumerator();
        while (it.MoveNext())
        {
            if (it.Current.Value.groupIndex.Equals(group))
            {
                return it.Current.Value;
            }
        }

        return null;
    }

	/// <summary>
	/// Like GetCharGroupData but accepts only rows of the group whose wakenType is PVP_Awaken.
	/// Returns null when the group has no such row.
	/// </summary>
	public NobTableData.CharTableData GetCharGroupDataAsWaken(int group)
	{
		var it = this.CharDataDic.GetEnumerator();
		while (it.MoveNext())
		{
			if (it.Current.Value.groupIndex.Equals(group))
			{
				if (it.Current.Value.wakenType == NobDefine.AWAKE_TYPE.PVP_Awaken)
				{
					return it.Current.Value;
				}
			}
		}

		return null;
	}

    /// <summary>
    /// Matches modelPath by exact, case-sensitive string equality and returns the first hit in
    /// enumeration order, or null.
    /// </summary>
    public NobTableData.CharTableData GetCharModelNameData(string model)
    {
        var it = this.CharDataDic.GetEnumerator();
        while (it.MoveNext())
        {
            if (it.Current.Value.modelPath.Equals (model))
            {
                return it.Current.Value;
            }
        }

        return null;
    }

    /// <summary>
    /// Finds a row of the group whose value equals maxValue. When maxValue is 6 it also requires
    /// wakenType to equal type, which defaults to None, so rows of value 6 are told apart by their
    /// awakening type. For any other maxValue the first match is returned whatever its wakenType.
    /// Returns null when nothing matches.
    /// </summary>
    public NobTableData.CharTableData GetCharMaxValueData(int groupID, int maxValue, NobDefine.AWAKE_TYPE type = NobDefine.AWAKE_TYPE.None )
    {
        var it = this.CharDataDic.GetEnumerator();
        while (it.MoveNext())
        {
            if (it.Current.Value.groupIndex.Equals(groupID))
            {
                if (it.Current.Value.value.Equals(maxValue))
                {
                    if (maxValue.Equals(6))
                    {
						if (it.Current.Value.wakenType.Equals(type) == true)
							return it.Current.Value;
                    }
                    else
                    {
                        return it.Current.Value;
                    }
                }
            }
        }

        return null;
    }

	/// <summary>
	/// Starts at 6 and only ever lowers it, so a group with no rows, or only rows of value 6 or
	/// more, returns 6. Example: values 3, 4 and 5 give 3.
	/// </summary>
	public int GetCharMinValue(int groupID)
	{
		int minValue = 6;
		
		var it = this.CharDataDic.GetEnumerator();
		while (it.MoveNext())
		{
			if (it.Current.Value.groupIndex.Equals(groupID))
			{		
				if (it.Current.Value.value < minValue)
				{
					minValue = it.Current.Value.value;
				}
			}
		}
		
		return minValue;
	}

    /// <summary>
    /// A row names two linked indexes in wakeIndex1 and wakeIndex2; given either one, this returns
    /// the other from the first row that mentions it. Example: a row with 101 and 102 maps 101 to
    /// 102 and 102 to 101. Returns 0 when no row matches. A tableIndex of 0 matches the first row
    /// whose wakeIndex1 holds the CSV fallback 0.
    /// </summary>
    public int GetAwakenChangeCharIndex(int tableIndex)
    {
        var it = this.CharDataDic.GetEnumerator();
        while (it.MoveNext())
        {
            if (it.Current.Value.wakeIndex1.Equals(tableIndex))
            {
                return it.Current.Value.wakeIndex2;
            }
            else if (it.Current.Value.wakeIndex2.Equals(tableIndex))
            {
                return it.Current.Value.wakeIndex1;
            }
        }

        return 0;
    }


    public NobTableData.MonsterData GetMonsterData(int monsterIndex)
    {
        if (MonsterDataDic.ContainsKey(monsterIndex))
            return MonsterDataDic [monsterIndex];
        else
            return null;
    }

    public NobTableData.ItemOptionTableData GetItemOptionData(int tableIndex)
    {
        if (ItemOptionDataDic.ContainsKey(tableIndex))
            return ItemOptionDataDic [tableIndex];
        else
            return null;
    }

    public NobTableData.ItemTableData GetItemData(int tableIndex)
    {
        if (ItemDataDic.ContainsKey(tableIndex))
            return ItemDataDic [tableIndex];
        else
            return null;
    }


    /// <summary>
    /// Linear scan for the first row with both this grade and this enchant level; returns null when
    /// the pair is absent.
    /// </summary>
    public NobTableData.ItemEnchantData GetItemEnchantData(int grade, int strengthen)
    {
        for (int i = 0; i < this.ItemEnchantList.Count; i++)
        {
            if (this.ItemEnchantList [i].grade.Equals(grade) && this.ItemEnchantList [i].strengthen.Equals(strengthen))
                return this.ItemEnchantList [i];
        }

        return null;
    }
    public NobTableData.ItemMainEnchantData GetItemMainEnchantData(int strengthen)
    {
        for (int i = 0; i < this.ItemMainEnchantList.Count; i++)
        {
            if (this.ItemMainEnchantList [i].strengthen.Equals(strengthen))
                return this.ItemMainEnchantList [i];
        }

        return null;
    }
    public NobTableData.ItemSetData GetItemSetData(int setIndex)
    {
        for (int i = 0; i < this.ItemSetList.Count; i++)
        {
            if (this.ItemSetList [i].index.Equals(setIndex))
                return this.ItemSetList [i];
        }
        
        return null;
    }
    /// <summary>
    /// Returns the set row only when count reaches the row's count threshold; below it, or for an
    /// unknown set, returns null. Example: a set row with count 3 is returned for count 3 or 4 but
    /// not for 2.
    /// </summary>
    public NobTableData.ItemSetData GetItemSetData(int setIndex, int count)
    {
        NobTableData.ItemSetData data = this.GetItemSetData(setIndex);
        
        if (data != null && count >= data.count)
            return data;
        else
            return null;
    }


    public NobTableData.MapInfoData GetMapInfoData(int mapIndex)
    {
		if (MapInfoDataDic.ContainsKey(mapIndex))
            return MapInfoDataDic [mapIndex];
        else
            return null;
    }

    /// <summary>
    /// Shortcut that fixes the mode to STORY_MODE and delegates to the three-argument overload.
    /// </summary>
    public NobTableData.MapInfoData GetMapInfoData(int groupIndex, int stageIndex)
    {
        return GetMapInfoData(noblesse.Define.DungeonMode.STORY_MODE, groupIndex, stageIndex);
    }

    /// <summary>
    /// Linear scan; returns the first map whose mode, groupIndex and stageIndex all match, or null.
    /// </summary>
    public NobTableData.MapInfoData GetMapInfoData(noblesse.Define.DungeonMode mode, int groupIndex, int stageIndex)
    {
        foreach (KeyValuePair<int, NobTableData.MapInfoData> item in MapInfoDataDic)
        {
            NobTableData.MapInfoData info = item.Value;
            if (info.mode.Equals(mode) && info.groupIndex.Equals(groupIndex) && info.stageIndex.Equals(stageIndex))
            {
                return info;
            }
        }

        return null;
    }

	/// <summary>
	/// Collects every map of the mode and group in dictionary enumeration order. Returns an empty
	/// list, not null, when none match.
	/// </summary>
	public List<NobTableData.MapInfoData> GetMapInfoList(noblesse.Define.DungeonMode mode, int groupIndex)
	{
		List<NobTableData.MapInfoData> retList = new List<NobTableData.MapInfoData>();
		foreach (KeyValuePair<int, NobTableData.MapInfoData> item in MapInfoDataDic)
		{
			if (item.Value.mode.Equals(mode) && item.Value.groupIndex.Equals(groupIndex))
				retList.Add(item.Value);
		}
		
		return retList;
	}

	/// <summary>
	/// Returns the key of the last map of the mode in enumeration order, or 0 when none exists. The
	/// result follows enumeration order, not a comparison of keys.
	/// </summary>
	public int GetDungeonModeLastIndex(noblesse.Define.DungeonMode mode)
	{
		int ret = 0;
		foreach (KeyValuePair<int, NobTableData.MapInfoData> item in MapInfoDataDic)
		{
			if (item.Value.mode.Equals(mode) == true)
				ret = item.Key;
		}

		return ret;
	}

    /// <summary>
    /// Linear filter over all sectors. LoadMapInfo calls this while loading, so MapSectorDataList
    /// must already be filled at that point.
    /// </summary>
    public List<NobTableData.MapSectorData> GetMapSectorDataList(int mapIndex)
    {
        List<NobTableData.MapSectorData> retList = new List<NobTableData.MapSectorData>();
        for (int i = 0; i < MapSectorDataList.Count; i++)
        {
            if (MapSectorDataList [i].mapIndex.Equals(mapIndex))
                retList.Add(MapSectorDataList [i]);
        }

        return retList;
    }


    public NobTableData.SkillOptionTableData GetSkillOptionTableData(int tableIndex)
    {
        if (SkillOptionTableDataDic.ContainsKey(tableIndex))
            return SkillOptionTableDataDic [tableIndex];
        else
            return null;
    }

    public NobTableData.SkillTableData GetSkillTableData(int tableIndex)
    {
        if (SkillTableDataDic.ContainsKey(tableIndex))
            return SkillTableDataDic [tableIndex];
        else
            return null;
    }

    public NobTableData.CharExpData GetCharExpTableData(int tableIndex)
    {
        if (CharExpDic.ContainsKey(tableIndex))
            return CharExpDic [tableIndex];
        else
            return null;
    }

	public NobTableData.CharCostTableData GetCharCostTableData(int tableIndex)
	{
		if (CharCostDic.ContainsKey(tableIndex))
			return CharCostDic [tableIndex];
		else
			return null;
	}

	public NobTableData.AccountTableData GetAccountTableData(int lvIndex)
	{
		if (AccountDic.ContainsKey(lvIndex))
			return AccountDic [lvIndex];
		else
			return null;
	}

	/// <summary>
	/// Returns a new queue in the list's file order, so dequeuing gives the group's lines in CSV
	/// row order. An unknown group yields an empty queue.
	/// </summary>
	public Queue<NobTableData.DialogueTableData> GetDialogueList(int groupIndex)
	{
        Queue<NobTableData.DialogueTableData> retList = new Queue<NobTableData.DialogueTableData>();
		for (int i = 0; i < DialogueList.Count; i++)
		{
			if (DialogueList [i].groupIndex.Equals (groupIndex))
				retList.Enqueue(DialogueList [i]);
		}
		return retList;
	}

	/// <summary>
	/// Matches groupIndex against each row's mapIndex (the RE_index column) and returns every match
	/// in file order, or an empty list.
	/// </summary>
	public List<NobTableData.RewardTableData> GetRewardList(int groupIndex)
	{
		List<NobTableData.RewardTableData> retList = new List<NobTableData.RewardTableData>();
		for (int i = 0; i < RewardList.Count; i++)
		{
			if (RewardList [i].mapIndex.Equals (groupIndex))
				retList.Add(RewardList [i]);
		}
		return retList;
	}

    /// <summary>
    /// Returns the first reward row whose RE_tableIndex equals tableIndex, or null.
    /// </summary>
    public NobTableData.RewardTableData GetRewardData(int tableIndex)
    {
        foreach (NobTableData.RewardTableData item in RewardList)
        {
            if (item.tableIndex == tableIndex)
            {
                return item;
            }
        }

        return null;
    }

	public NobTableData.RewardRankingData GetRewardRankingData(int idx)
	{
		if (RewardRankingDic.ContainsKey (idx))
			return RewardRankingDic [idx];
		else
			return null;
	}
	
    /// <summary>
    /// Collects the rows of the category and sorts them by tableIndex ascending. The sort is
    /// skipped for zero or one row, where order cannot change.
    /// </summary>
    public List<NobTableData.RewardRankingData> GetRewardRankingList(NobDefine.DungeonStartIdx category)
	{
		List<NobTableData.RewardRankingData> retList = new List<NobTableData.RewardRankingData>();
		foreach (KeyValuePair<int, NobTableData.RewardRankingData> item in RewardRankingDic)
		{
			if (item.Value.category == category)
			{
				retList.Add(item.Value);
			}
		}
        if (retList.Count > 1)
        {
            retList.Sort(delegate(NobTableData.RewardRankingData d1, NobTableData.RewardRankingData d2)
            {
                return d1.tableIndex.CompareTo(d2.tableIndex);
            });
        }
		return retList;
	}

	public List<NobTableData.WorldBossRewardTableData> GetWorldBossRewardData()
	{
		return WorldBossRewardList;
	}

	/// <summary>
	/// Returns null instead of an empty list when no rows are loaded.
	/// </summary>
	public List<NobTableData.BlasonTableData> GetBlasonTable()
	{
		if (BlasonList != null && BlasonList.Count > 0)
			return BlasonList;
		else
			return null;
	}

	/// <summary>
	/// step is 1-based. The method first tries list position step - 1 and returns that row when its
	/// tableIndex equals its Blason_Step; otherwise it scans for the first row whose Blason_Step
	/// equals step and returns null if there is none. step must lie between 1 and the list count,
	/// because the first check indexes the list before any search.
	/// </summary>
	public NobTableData.BlasonTableData GetBlasonTableByStep(int step)
	{
		if (BlasonList != null && BlasonList.Count > 0)
		{
			if ( (BlasonList[step - 1].tableIndex) == BlasonList[step -1].Blason_Step)
				return BlasonList[step - 1];
			else
			{
				for(int i = 0; i < BlasonList.Count; i++)
				{
					if ( step == BlasonList[i].Blason_Step)
						return BlasonList[i];
				}

				return null;
			}
		}
		else
			return null;
	}

	/// <summary>
	/// Idx is a 1-based list position, not a tableIndex, and must lie between 1 and the list count.
	/// </summary>
	public NobTableData.BlasonTableData GetBlasonTableByIndex(int Idx)
	{
		if (BlasonList != null && BlasonList.Count > 0)
			return BlasonList[Idx - 1];
		else
			return null;
	}

	/// <summary>
	/// Same 1-based position as GetBlasonTableByIndex; returns 0 when the list is empty.
	/// </summary>
	public int GetBlasonStepByIndex(int Idx)
	{
		if (BlasonList != null && BlasonList.Count > 0)
			return BlasonList[Idx - 1].Blason_Step;
		else
			return 0;
	}

	/// <summary>
	/// Same 1-based position; returns CHAR_STAT_TYPE.None when the list is empty.
	/// </summary>
	public NobDefine.CHAR_STAT_TYPE GetBlasonStatusByIndex(int Idx)
	{
		if (BlasonList != null && BlasonList.Count > 0)
			return BlasonList[Idx - 1].Blason_Status;
		else
			return NobDefine.CHAR_STAT_TYPE.None;
	}

	public NobTableData.ShopTableData GetShopData(int tableIndex)
    {
        if (ShopDic.ContainsKey(tableIndex))
            return ShopDic [tableIndex];
        else
            return null;
    }

    /// <summary>
    /// Returns the last shop row in enumeration order whose rewardIndex matches. With no match it
    /// returns a new, empty ShopTableData rather than null, so a null check cannot detect a miss.
    /// </summary>
    public NobTableData.ShopTableData GetShopDataListByRewardIdx(int rewarldIdx)
    {
        NobTableData.ShopTableData shopTableData = new NobTableData.ShopTableData();

        var it = this.ShopDic.GetEnumerator();
        while (it.MoveNext())
        {
            if (it.Current.Value.rewardIndex.Equals(rewarldIdx))
            {
                shopTableData = it.Current.Value;
            }
        }

        return shopTableData;
    }

    /// <summary>
    /// Returns every shop row whose goodsType matches shopType and whose goodsBuyType matches
    /// itemType, or an empty list.
    /// </summary>
    public List<NobTableData.ShopTableData> GetShopDataListByType(NobDefine.SHOP_TYPE shopType, NobDefine.ITEM_TYPE itemType )
    {
        List<NobTableData.ShopTableData>  shopTableDataList = new List<NobTableData.ShopTableData>();

        var it = this.ShopDic.GetEnumerator();
        while (it.MoveNext())
        {
            if (it.Current.Value.goodsType.Equals(shopType))
            {
                if (it.Current.Value.goodsBuyType.Equals(itemType))
                {
                    shopTableDataList.Add(it.Current.Value);
                }
            }
        }

        return shopTableDataList;
    }

    public List<NobTableData.ShopTableData> GetShopDataListByShopType(NobDefine.SHOP_TYPE shopType)
    {
        List<NobTableData.ShopTableData>  shopTableDataList = new List<NobTableData.ShopTableData>();

        var it = this.ShopDic.GetEnumerator();
        while (it.MoveNext())
        {
            if (it.Current.Value.goodsType.Equals(shopType))
            {
                shopTableDataList.Add(it.Current.Value);
            }
        }
        
        return shopTableDataList;
    }

	/// <summary>
	/// Compares against the Android SKU when SDKManager.isAndroid is true and against the iOS SKU
	/// otherwise. Returns the first exact match, or null.
	/// </summary>
	public NobTableData.ShopTableData GetShopDataBySKU(string sku)
	{
		var it = this.ShopDic.GetEnumerator();
		while (it.MoveNext())
		{
            string temp = string.Empty;
            if (SDKManager.isAndroid )
                temp = it.Current.Value.sku_android;
            else
                temp = it.Current.Value.sku_ios;
            if (string.Equals(temp, sku))
			{
				return it.Current.Value;
			}
		}

		return null;
	}

	public Dictionary<int, NobTableData.PlayerSkillTableData> GetPlayerSkillList()
	{
		return this.PlayerSkillDic;
	}

    public NobTableData.PlayerSkillTableData GetPlayerSkillData(int tableIndex)
    {
        if (PlayerSkillDic.ContainsKey(tableIndex))
            return PlayerSkillDic [tableIndex];
        else
            return null;
    }

	/// <summary>
	/// Returns every player skill of the given type in enumeration order, or an empty list.
	/// </summary>
	public List<NobTableData.PlayerSkillTableData> GetPlayerSkillList(NobDefine.PLAYER_SKILL_TYPE type)
	{
		List<NobTableData.PlayerSkillTableData> retList = new List<NobTableData.PlayerSkillTableData>();
		
		var it = this.PlayerSkillDic.GetEnumerator();
		while (it.MoveNext())
		{
			if (it.Current.Value.Type == type)
			{
				retList.Add(it.Current.Value);
			}
		}

		return retList;
	}

    /// <summary>
    /// Returns the skills of the type whose NeedLevel equals PLS_Level exactly; it builds a list
    /// rather than a count.
    /// </summary>
    public List<NobTableData.PlayerSkillTableData> GetPlayerSkillCount(NobDefine.PLAYER_SKILL_TYPE type, int PLS_Level)
    {
        List<NobTableData.PlayerSkillTableData> retList = new List<NobTableData.PlayerSkillTableData>();

        var it = this.PlayerSkillDic.GetEnumerator();
        while (it.MoveNext())
        {
            if (it.Current.Value.Type == type)
            {
                if (it.Current.Value.NeedLevel == PLS_Level)
                {
                    retList.Add(it.Current.Value);
                }
            }
        }
        return retList;
    }

    /// <summary>
    /// Counts changes of NeedLevel among skills of the type with NeedLevel up to PLS_Level, in
    /// enumeration order, starting from a remembered level of 0. Example: levels 1, 1, 5, 5, 10
    /// with PLS_Level 6 count 1 then 5, giving 2. A level that reappears after another level is
    /// counted again.
    /// </summary>
    public int GetPlayerSkillGroupNumber(NobDefine.PLAYER_SKILL_TYPE type, int PLS_Level)
    {
        int groupNumber = 0;

        var it = this.PlayerSkillDic.GetEnumerator();
        int buffer = 0;
        while (it.MoveNext())
        {
            if (it.Current.Value.Type == type)
            {
                if (it.Current.Value.NeedLevel <= PLS_Level)
                {
                    if (it.Current.Value.NeedLevel != buffer)
                    {
                        buffer = it.Current.Value.NeedLevel;
                        groupNumber++;
                    }
                }
            }
        }

        return groupNumber;
    }

    /// <summary>
    /// True when any player skill, of any type, has NeedLevel equal to level.
    /// </summary>
    public bool IsOpenedNewPlayerSkill(int level)
    {
		var it = this.PlayerSkillDic.GetEnumerator();
		while (it.MoveNext())
		{
			if (it.Current.Value.NeedLevel.Equals(level))
			{
                return true;
			}
		}

        return false;
    }

    public NobTableData.LoadingTableData GetLoadingData(int tableIndex)
    {
        if (LoadingDic.ContainsKey(tableIndex))
            return LoadingDic [tableIndex];
        else
            return null;
    }

    public NobTableData.TrapTableData GetTrapData(int tableIndex)
    {
        if (TrapDic.ContainsKey(tableIndex))
            return TrapDic [tableIndex];
        else
            return null;
    }

    public NobTableData.QuestTableData GetQuestData(int tableIndex)
    {
        if(QuestDic.ContainsKey(tableIndex))
        {
            return QuestDic[tableIndex];
        }
        else return null;
    }

    /// <summary>
    /// Returns the first quest in enumeration order whose type and terms both match, or null.
    /// </summary>
    public NobTableData.QuestTableData GetQuestData(NobDefine.Quest_Type type, NobDefine.Quest_ActionType actionType)
    {
        foreach (KeyValuePair<int, NobTableData.QuestTableData> item in QuestDic)
        {
            if (item.Value.type == type && item.Value.terms == actionType)
            {
                return item.Value;
            }
        }
        return null;
    }
    /// <summary>
    /// Returns every quest of the type in enumeration order, or an empty list.
    /// </summary>
    public List<NobTableData.QuestTableData> GetQuestList(NobDefine.Quest_Type type)
    {
        List<NobTableData.QuestTableData> returnList = new List<NobTableData.QuestTableData>();
        foreach (KeyValuePair<int, NobTableData.QuestTableData> item in QuestDic)
        {
            if (item.Value.type == type)
            {
                returnList.Add(item.Value);
            }
        }

        return returnList;
    }

    /// <summary>
    /// Keeps only the first quest found for each action type, in enumeration order; later quests
    /// with the same terms are left out of the result.
    /// </summary>
    public Dictionary<NobDefine.Quest_ActionType, NobTableData.QuestTableData> GetBasicQuestList(NobDefine.Quest_Type type)
    {
        Dictionary<NobDefine.Quest_ActionType, NobTableData.QuestTableData> returnList = new Dictionary<NobDefine.Quest_ActionType, NobTableData.QuestTableData>();
        foreach (KeyValuePair<int, NobTableData.QuestTableData> item in QuestDic)
        {
            if (item.Value.type == type && returnList.ContainsKey(item.Value.terms) == false)
            {
                returnList.Add(item.Value.terms, item.Value);
            }
        }

        return returnList;
    }
    
    /// <summary>
    /// For an unknown level it returns the entry keyed by the dictionary's count, which with levels
    /// stored as keys 1 to N is the top level N. Example: with keys 1 to 10, a request for 15
    /// returns level 10.
    /// </summary>
    public NobTableData.GuildLevelData GetGuildData(int tableIndex)
    {
        if (GuildDic.ContainsKey(tableIndex))
        {
            return GuildDic[tableIndex];
        }
        else
            return GuildDic[GuildDic.Count];
    }
    
    /// <summary>
    /// Climbs from level 1 while a next level exists and exp reaches the current level's maxExp;
    /// setting exp to -1 ends the loop. Example: maxExp 100 for level 1 and 300 for level 2 with
    /// exp 150 gives 2. exp of 0 or below returns 1, and exp above every threshold stops at the
    /// highest consecutive level.
    /// </summary>
    public int GetGuildLevel(float exp)
    {
        int test = 1;
        while(exp>0.0f)
        {
            if(GuildDic.ContainsKey(test + 1) && exp >= GuildDic[test].maxExp)
            {
                test++;
                continue;
            }
            else
            {
                exp = -1;
            }
        }
        return test;
    }

    public NobTableData.GuildAttendData GetGuildAttendData(int tableIndex)
    {
        if (GuildAttendDic.ContainsKey(tableIndex))
            return GuildAttendDic[tableIndex];
        else
            return null;
    }

    /// <summary>
    /// Scans for the first row whose AttendType and Day both match; returns null otherwise.
    /// </summary>
    public NobTableData.AttendTableData GetAttendTableData(int attendType, int day)
    {
        foreach (KeyValuePair<int, NobTableData.AttendTableData> item in AttendRewardDic)
        {
            if (item.Value.AttendType == attendType && item.Value.Day == day )
            {
                return item.Value;
            }
        }
        return null;
    }

    /// <summary>
    /// The step's integer value is used as the table key.
    /// </summary>
    public NobTableData.TutorialTableData GetTutorialData(TUTORIAL_STEP step)
    {
        int tableIndex = (int)step;
        if (TutorialDic.ContainsKey(tableIndex))
        {
            return TutorialDic[tableIndex];
        }
        else
            return null;
    }

    /// <summary>
    /// Returns -1 when no row matches both category and menu.
    /// </summary>
    public int GetHelpTableCafeIndex(int category, int menu)
    {
        for(int i=0; i<HelpDataList.Count; i++)
        {
            if (HelpDataList[i].category.Equals(category) && HelpDataList[i].menu.Equals(menu))
            {
                return HelpDataList[i].cafeIndex;
            }
        }
        return -1;
    }

	/// <summary>
	/// Falls back to the entry with the highest key for an unknown index. The fallback expects the
	/// dictionary to hold at least one entry.
	/// </summary>
	public NobTableData.PVPLeagueInfoData GetPvpLeagueInfoData(int tableIndex)
	{
		if (PVPLeagueInfoDic.ContainsKey(tableIndex))
		{
			return PVPLeagueInfoDic[tableIndex];
		}
		else
		{
			int maxIndex = 0;
			foreach(KeyValuePair<int, NobTableData.PVPLeagueInfoData> item in PVPLeagueInfoDic)
				if (item.Key > maxIndex)
					maxIndex = item.Key;
			return PVPLeagueInfoDic[maxIndex];
		}
	}

	public NobTableData.StoryStarTable GetStoryStarData(int actIndex)
	{
		if (StoryStarRewardDic.ContainsKey(actIndex))
		{
			return StoryStarRewardDic[actIndex];
		}
		return null;
	}

	public NobTableData.AccountBuffTableData GetAccountBuffTableData(int tableIndex)
	{
		if (AccountBuffDic.ContainsKey(tableIndex))
		{
			return AccountBuffDic[tableIndex];
		}
		
		return null;
	}


	/// <summary>
	/// Returns the first row matching both group and play count, or null.
	/// </summary>
	public NobTableData.RewardScoreTableData GetRewardScoreData(int groupIndex, int playCount)
	{
		for(int i = 0; i < RewardScoreList.Count; i++)
		{
			if(RewardScoreList[i].RS_Group == groupIndex && RewardScoreList[i].RS_PlayCount == playCount)
			{
				return RewardScoreList[i];
			}
		}
		return null;
	}

    /// <summary>
    /// Returns the first row in enumeration order with the given AttendType and AttendDay, or null.
    /// </summary>
    public NobTableData.EventAttendTableData GetEventAttendTableData(int type, int day)
    {
        foreach (KeyValuePair<int, NobTableData.EventAttendTableData> item in EventAttendDic)
        {
            if (item.Value.AttendType == type)
            {
                if (item.Value.AttendDay == day)
                {
                    return item.Value;
                }
            }
        }
        return null;
    }

    public NobTableData.CollectTableData GetCollectTableData(int table_id)
    {
        if (CollectDic.ContainsKey(table_id))
        {
            return CollectDic[table_id];
        }
        
        return null;
    }

    public NobTableData.AccessEventTableData GetAccessEventTableData(int  table_id)
    {
        if (AccessEventDic.ContainsKey(table_id))
        {
            return AccessEventDic[table_id];
        }
        
        return null;
    }

    /// <summary>
    /// Walks keys 1 to Count and keeps the last key whose AccessTime is at most curTime, or 0 when
    /// none is. Example: times 60, 300 and 900 with curTime 400 give 2. The keys are expected to be
    /// consecutive from 1.
    /// </summary>
    public int GetLastRewardTableData(float curTime)
    {
        int ret_id = 0;
        for (int i = 1; i <= AccessEventDic.Count; i++)
        {
            if (AccessEventDic[i].AccessTime <= curTime)
            {
                ret_id = i; 
            }
        }
        return ret_id;
    }

    public NobTableData.AchieveEventTableData GetAchieveEventTableData(int table_id)
    {
        if (AchieveEventDic.ContainsKey(table_id))
        {
            return AchieveEventDic[table_id];
        }

        return null;
    }

    /// <summary>
    /// Returns the row of the quest type whose Terms is None, which GetEventQuestCount leaves out
    /// of its count; null if there is none.
    /// </summary>
    public NobTableData.AchieveEventTableData GetFinishAchieveEventTalbeData(int questType)
    {
        foreach (KeyValuePair<int, NobTableData.AchieveEventTableData> item in this.AchieveEventDic)
        {
            if (item.Value.Quest_Type == questType)
            {
                if (item.Value.Terms == NobDefine.Quest_ActionType.None)
                {
                    return item.Value;
                }
            }
        }

        return null;
    }

    /// <summary>
    /// Counts the rows of the quest type whose Terms is not None.
    /// </summary>
    public int GetEventQuestCount(int questType)
    {
        int count = 0;
        foreach(KeyValuePair<int, NobTableData.AchieveEventTableData> item in this.AchieveEventDic)
        {
            if (item.Value.Quest_Type == questType)
            {
                if(item.Value.Terms != NobDefine.Quest_ActionType.None)
                {
                    count++;

                }
            }
        }

        return count;
    }

    public NobTableData.GuildMonsterTableData GetGuildRaidMonsterTableData(int monIndex)
    {
        if (GuildRaidMonsterDic.ContainsKey(monIndex))
        {
            return GuildRaidMonsterDic[monIndex];
        }

        return null;
    }

    public NobTableData.GuildRaidRewardTableData GetGuildRaidRewardTableData(int tableIndex)
    {
        if (GuildRaidRewardDic.ContainsKey(tableIndex))
        {
            return GuildRaidRewardDic[tableIndex];
        }

        return null;
    }

    public NobTableData.CombinationTableData GetCombinationTableData(int tableIndex)
    {
        if (CombinationDic.ContainsKey(tableIndex))
        {
            return CombinationDic[tableIndex];
        }

        return null;
    }

    public NobTableData.CombIngreTableData GetCombIngreTableData(int tableIndex)
    {
        if (CombIngredientDic.ContainsKey(tableIndex))
        {
            return CombIngredientDic[tableIndex];
        }

        return null;
    }

    public NobTableData.GuildWarFormatTableData GetGuildWarFormatTableData(int tableIndex)
    {
        if (GuildWarFormatDic.ContainsKey(tableIndex))
        {
            return GuildWarFormatDic[tableIndex];
        }

        return null;
    }

	public NobTableData.CharacterImproveTableData GetCharImproveTableData(int tableIndex)
	{
		if (CharImproveDic.ContainsKey(tableIndex))
		{
			return CharImproveDic[tableIndex];
		}
		
		return null;
	}

	/// <summary>
	/// Returns the level of the last row of the group in enumeration order, not the largest level
	/// found; 0 when the group has no rows.
	/// </summary>
	public int GetCharImproveMaxLevel(int ImproveGroup)
	{
		int maxLv = 0;
		var it = this.CharImproveDic.GetEnumerator();
		while (it.MoveNext())
		{
			if (it.Current.Value.group.Equals(ImproveGroup))
			{
				maxLv = it.Current.Value.level;
			}
		}
		
		return maxLv;
	}

    /// <summary>
    /// Returns the first row with this group and level in enumeration order, or null.
    /// </summary>
    public NobTableData.CharacterImproveTableData GetCharImproveTableData(int ImproveGroup, int curLevel)
    {
        var it = this.CharImproveDic.GetEnumerator();
        while (it.MoveNext())
        {
            if (it.Current.Value.group.Equals(ImproveGroup))
            {
                if (it.Current.Value.level.Equals(curLevel))
                    return it.Current.Value;
            }
        }

        return null;
    }

    /// <summary>
    /// Returns the first row in file order with this Difficulty, or null.
    /// </summary>
    public NobTableData.AdventureTableData GetAdventureTableData(int Difficulty)
    {
        for (int i = 0; i < AdventureList.Count; i++)
        {
            if(AdventureList[i].Difficulty.Equals(Difficulty))
                return AdventureList[i];
        }

        return null;
    }

    /// <summary>
    /// TryGetValue leaves table at its default value when the key is missing, and that default is
    /// what this returns.
    /// </summary>
    public NobTableData.AdventureConditionTableData GetAdventureConditionTableData(int tableIndex)
    {
        NobTableData.AdventureConditionTableData table;
        AdventureConditionDic.TryGetValue(tableIndex, out table);
        return table;
    }

    /// <summary>
    /// tableIndex holds the grade in this table, so it is compared with grade, and lv with
    /// strengthen.
    /// </summary>
    public NobTableData.SubItemEnchantTableData GetSubItemEnchantData(int grade, int strengthen)
    {
        for (int i = 0; i < SubItemEnchantTableDataList.Count; i++)
        {
            var item = SubItemEnchantTableDataList [i];
            if (item.tableIndex.Equals(grade) && item.lv.Equals(strengthen))
                return item;
        }

        return null;
    }
    public NobTableData.PowerWarfareLinkTableData GetPowerWarfareLinkTableData(int tableIndex)
    {
        if (this.PowerWarfareLinkDic.ContainsKey(tableIndex))
            return PowerWarfareLinkDic[tableIndex];
        else
            return null;
    }

    /// <summary>
    /// Returns the area's list of linked areas, or null for an unknown area.
    /// </summary>
    public List<int> GetLinkAreaList(int areaIndex)
    {
        if (this.PowerWarfareLinkDic.ContainsKey(areaIndex))
            return PowerWarfareLinkDic[areaIndex].linkAreas;
        else
            return null;
    }

    public NobTableData.PowerWarfareBuffTableData GetPowerWarfareBuffData(int areaIndex)
    {
        if (this.PowerWarfareBuffDic.ContainsKey(areaIndex))
            return PowerWarfareBuffDic[areaIndex];
        else
            return null;
    }

    /// <summary>
    /// Matches the character's originValue, its value against grade, and whether its wakenType
    /// differs from None against isWaken. Returns the first row where all three agree, or null.
    /// </summary>
    public NobTableData.SoulFragmentData GetSoulFragmentData(NobTableData.CharTableData charTableData)
    {
        var it = this.SoulFragmentDic.GetEnumerator();
        while (it.MoveNext())
        {
            if (it.Current.Value.originValue.Equals(charTableData.originValue))
            {
                if (it.Current.Value.grade.Equals(charTableData.value))
                {
                    if (it.Current.Value.isWaken.Equals(charTableData.wakenType == NobDefine.AWAKE_TYPE.None ? false : true))
                    {
                        return it.Current.Value;
                    }
                }
            }
        }

        return null;

    }

    public NobTableData.CostumeTableData GetCostumeData(int tableIndex)
    {
        if (CostumeDic.ContainsKey(tableIndex))
            return CostumeDic[tableIndex];
        else
            return null;
    }

    /// <summary>
    /// Returns every costume whose equipGroupIndex matches the group, in enumeration order; empty
    /// when none do.
    /// </summary>
    public List<NobTableData.CostumeTableData> GetCostumeInCharGroupIndex(int groupIndex)
    {
        List<NobTableData.CostumeTableData> retList = new List<NobTableData.CostumeTableData>();

        var it = this.CostumeDic.GetEnumerator();
        while (it.MoveNext())
        {
            if (it.Current.Value.equipGroupIndex == groupIndex)
            {
                retList.Add(it.Current.Value);
            }
        }

        return retList;
    }
    
	/// <summary>
	/// Returns the first costume of the group whose tableIndex is a multiple of 10, for example
	/// 1200 but not 1201, or 0 when none is.
	/// </summary>
	public int GetDefaultCostumeIndex(int groupIndex)
	{
		List<NobTableData.CostumeTableData> list = GetCostumeInCharGroupIndex(groupIndex);

		for(int i=0; i<list.Count; i++)
		{
			if (list[i].tableIndex % 10 == 0)
			{
				return list[i].tableIndex;
			}
		}
		return 0;
	}

    /// <summary>
    /// Builds a new list of all costumes in enumeration order on each call.
    /// </summary>
    public List<NobTableData.CostumeTableData> GetCostumeTableCovertList()
    {
        List<NobTableData.CostumeTableData> retList = new List<NobTableData.CostumeTableData>();

        var it = this.CostumeDic.GetEnumerator();
        while (it.MoveNext())
        {
            retList.Add(it.Current.Value);
        }

        return retList;
    }
}
