/*
 * Holds the game's shared constants and enumerations in the NobDefine namespace. Static classes
 * hold limits, prices, unlock levels and identifiers; the enums are numbered in two ways, some
 * with an explicit value on each member and some counting up from their first member. Most members
 * are const, so C# copies their values into every place that uses them when that code is compiled.
 * The DateTime and Vector3 values are static readonly because C# allows const only for numbers,
 * bool, char, strings, enums and null. RubyPackageData is the one class with behaviour: it turns a
 * package-take packet entry into a local record. Effect reads NO_POS from here as its no-position
 * marker.
 */
using UnityEngine;

namespace NobDefine
{
	/// <summary>
	/// A static class, so its nested enum is reached as Constant.LOGIN_TYPE and no instance can be
	/// created.
	/// </summary>
	public static class Constant
	{
		public enum LOGIN_TYPE
		{
			Account		= 0 ,
			SDK			= 1 ,
		}

		/// <summary>
		/// MAX_DECK_KIND is 17, which equals the highest DECK_NUM value,
		/// DECK_ATTACK_FIERCEBATTLE_3.
		/// </summary>
		public const int MAX_DECK_COUNT					= 8;
		public const int MY_DECK_COUNT					= 4;
		public const int USE_DECK_KIND					= 5;
		public const int MAX_DECK_KIND					= 17;
		public const int MAX_BUFF_CHAR_COUNT			= 4;

		public const int MAX_CHARACTER_GRADE			= 6;
		public const int MAX_CHAR_ENCHANT				= 5;
		public const int MAX_ITEM_ENCHANT				= 15;
		public const int MAX_ENCHANT_MATERIAL_COUNT		= 5;
		public const int MAX_EVOLUTION_CHARACTER_COUNT	= 3;
		public const int MAX_TRANSCEND_STEP				= 10;
		public const int NORMAL_TRANSCEND_STEP			= 5;
		public const int LEVEL_BY_TRANCENDENCE			= 2;
		public const int MAX_IMPROVE_COUNT				= 5;
		public const int MAX_EQUIP_ITEM_COUNT			= 6;
		public const int MAX_EQUIP_SUBITEM_COUNT		= 1;
		/// <summary>
		/// The value 7 equals MAX_EQUIP_ITEM_COUNT + MAX_EQUIP_SUBITEM_COUNT (6 + 1), but it is
		/// written as a literal, so changing either count leaves this at 7.
		/// </summary>
		public const int SUBITEM_SLOT_INDEX				= 7;
		/// <summary>
		/// Holds the same 4 as ITEM_OPTION.NUM, but the two are separate literals, so changing one
		/// does not change the other.
		/// </summary>
		public const int MAX_ITEM_OPTION_COUNT			= 4;
		public const int MAX_SKILLOPTION_COUNT			= 5;
		public const int CHAR_SKILL_COUNT				= 4;
		public const int MAX_ACCOUNT_SKILL_COUNT		= 4;
		public const int SoulWeaponSlot_MaxCnt			= 1;
		public const int BlasonSlot_MaxCnt				= 6;
		public const int AWAKEN_CHANGE_STONE_COUNT		= 10;
		public const int Default_Raizel_Index			= 1001;
		/// <summary>
		/// Shares 9001 with A_ClassIndex below, so the two compare equal as plain ints.
		/// </summary>
		public const int WAVE_STONE_INDEX				= 9001;

		public const int MAX_CHARACTER_SLOT_COUNT		= 300;
		public const int MAX_ITEM_SLOT_COUNT			= 300;
		public const int ADD_EXTEND_SLOT_COUNT			= 5;
		public const int Extend_Slot_Price				= 50;
		public const int MAX_SELL_COUNT					= 30;
		public const int MAX_REWARD_ITEM				= 5;
		public const int MAX_FIRST_REWARD_SLOT_COUNT	= 3;
		public const int MAX_PRESENT_SHOW_COUNT			= 100;
		public const int PRESENT_REFRESH_TIME			= 300;
		public const int EVENT_BUFF_ITEM_REFRESH_TIME	= 3600;
		public const int MAX_ATTEND_COUNT				= 28;
		public const int ReturnAttendIndex				= 100;
		public const int MAX_COLLECT_GROUP_COUNT		= 5;
		public const int MAX_STEP						= 7;

		public const int MAX_DAILY_DUNGEON_TICKET		= 3;
		public const int MAX_WAVE_DUNGEON_TICKET		= 3;
		public const int MAX_RAID_DUNGEON_TICKET		= 3;
		public const int MAX_CHAOS_DUNGEON_TICKET		= 5;
		public const int MAX_GARMUN_BATTLE_TICKET		= 3;
		public const int MAX_POWER_WARFARE_TICKET		= 5;
		public const int MAX_WORLDBOSS_TICKET			= 3;
		public const int RESTART_COST_PVP				= 10;
		public const int RESTART_COST_WAVE				= 10;
		public const int RETAIN_COST_PVP_WIN			= 30;
		public const int REFRESH_FIERCE_BATTLE_TARGET	= 10;
		public const int EventMap_Max_chance			= 3;
		public const int STAGE_MAX						= 10;
		public const int WAVE_MON_COUNT_MAX				= 5;
		public const int WORLD_BOSS_ABLE_STATE_IDX		= 1030;
		public const int MAX_WORLD_BOSS_LEVEL			= 10;
		public const int MAX_WORLD_DUNGEON_REWARD_COUNT	= 5;
		public const int MAX_POWERWARFARE_AREA_COUNT	= 42;
		public const int FierceBattleTitle_MaxCnt		= 5;
		public const int Limit_Enter_FierceBattle_GroupID_Cnt	= 3;
		public const float FierceBattle_SlotOpenTime	= 0.5f;

		public const int MAX_FRIEND_COUNT				= 50;
		public const int MAX_GARMUN_MEMBER				= 30;
		public const int MAX_GARMUN_RANKING				= 50;
		public const int MAX_GARMUNBATTLE_LIFE			= 3;
		public const int MAX_GARMUNLOG_LENGTHEN			= 50;
		public const int LIMIT_SEARCH_GARMUN			= 10;
		public const int CREATE_GARMUN_PRICE			= 100000;
		public const int MAX_MARK_BACKGROUND_COUNT		= 20;
		public const int MAX_MARK_SYMBOL_COUNT			= 40;
		public const int MAX_RAID_RANK_PAGE				= 10;
		/// <summary>
		/// (int)DayOfWeek.Sunday is 0, so this is a plain int. Examine_Day keeps the DayOfWeek
		/// type, so comparing the two needs a cast.
		/// </summary>
		public const int RaidFinish_Day					= (int)System.DayOfWeek.Sunday;
		/// <summary>
		/// 24 - 1 evaluates to 23, giving 23:00:00 on 1 January of year 1. DateTime accepts hours 0
		/// to 23 only, so writing 24 would throw when the class initializes.
		/// </summary>
		public static readonly System.DateTime RaidFinish_Time	= new System.DateTime(1, 1, 1, 24 - 1, 0, 0);
		public const System.DayOfWeek Examine_Day		= System.DayOfWeek.Monday;
		/// <summary>
		/// 05:00:00 on the same year-1 date as RaidFinish_Time; only the hour differs between them.
		/// </summary>
		public static readonly System.DateTime Examine_Time	= new System.DateTime(1, 1, 1, 5, 0, 0);
		public const int MAX_RANK_REFRESH_TIME			= 60;

		public const int MAX_CHAT_MESSAGE_COUNT			= 30;
		public const int LIMIT_CHAT_CHANNEL				= 999;
		public const float DISTANCE_CHAT_MSG			= 10f;
		public const int LIMIT_INTRODUCE_LENGTHEN		= 40;
		public const int LIMIT_SYSTEM_MESSAGE_GRADE		= 4;
		public const int NICKNAME_CHANGE_RUBY			= 100;
		public const string DEFAULT_LEADER_IMAGE		= "Default_Leader";

		public const int EventAchieveIndex				= 2000;
		public const int EventGuideIndex				= 1000;
		public const int EventFinishIndex				= 9999;
		public const int DailyRubyBuffIdx				= 101;
		/// <summary>
		/// The class indices run 9001, 9002, 9003 for A, B, S, while the mileage points rise from B
		/// to A to S: 100000, 300000, 500000.
		/// </summary>
		public const int A_ClassIndex					= 9001;
		public const int B_ClassIndex					= 9002;
		public const int S_ClassIndex					= 9003;
		public const int MileagePoint_B					= 100000;
		public const int MileagePoint_A					= 300000;
		public const int MileagePoint_S					= 500000;
		/// <summary>
		/// The four gacha ids take 201 to 204 in pairs, so each single pull is odd and the ten pull
		/// that follows it is even.
		/// </summary>
		public const int Character_Gacha_High_1			= 201;
		public const int Character_Gacha_High_10		= 202;
		public const int Character_Gacha_Super_1		= 203;
		public const int Character_Gacha_Super_10		= 204;

		public const int MAX_BUBBLE_COUNT				= 5;
		public const float GLOBAL_SKILL_COOLTIME		= 1f;
		public const float MAX_SKILL_SHOW_TIME			= 2f;
		public const float DOT_SKILL_DELAY				= 1f;
		public const float CHAR_ATTACK_DISTANCE_GAP		= 0.2f;
		public const float GAUGE_TRANSITION_SPEED		= 0.5f;
		public const float CLEARED_TOWERMONSTER_STATRATE	= 1.2f;
		/// <summary>
		/// 1280 by 720 is a 16:9 ratio (1280 / 720 ≈ 1.778).
		/// </summary>
		public const float DEFAULT_SCREEN_WIDTH			= 1280f;
		public const float DEFAULT_SCREEN_HEIGHT		= 720f;
		/// <summary>
		/// Effect.Explosion compares a skill's base position to this with Vector3.Equals, which
		/// checks each component exactly, so only a value copied from NO_POS matches. It is static
		/// readonly because Vector3 cannot be const.
		/// </summary>
		public static readonly Vector3 NO_POS			= new Vector3(-9999f, -9999f, -9999f);
	}

	/// <summary>
	/// Enchant prices double at each grade, from D 100 to SS 3200. Evolution prices also double,
	/// from D 1000 to S 16000, which is ten times the enchant price at each grade. There is no
	/// evolution price for SS.
	/// </summary>
	public static class PriceConstant
	{
		public const int ITEM_ENCHANT_GRADE_D		= 100;
		public const int ITEM_ENCHANT_GRADE_C		= 200;
		public const int ITEM_ENCHANT_GRADE_B		= 400;
		public const int ITEM_ENCHANT_GRADE_A		= 800;
		public const int ITEM_ENCHANT_GRADE_S		= 1600;
		public const int ITEM_ENCHANT_GRADE_SS		= 3200;
		public const int ITEM_EVOLUTION_GRADE_D		= 1000;
		public const int ITEM_EVOLUTION_GRADE_C		= 2000;
		public const int ITEM_EVOLUTION_GRADE_B		= 4000;
		public const int ITEM_EVOLUTION_GRADE_A		= 8000;
		public const int ITEM_EVOLUTION_GRADE_S		= 16000;
		public const int ITEM_OPTION_TITLE_CRAFT	= 50;
		public const int ITEM_OPTION_VALUE_CRAFT	= 30;
		public const int GARMUN_NAME_CHANGE			= 500;
		public const int GARMUN_MARK_CHANGE			= 200;
	}

	/// <summary>
	/// At each grade the gold constant is 1000 times the stone constant; for example, grade 5 is
	/// 100 stones and 100000 gold. The grades run from 3 up to 6, and 6 is also
	/// Constant.MAX_CHARACTER_GRADE.
	/// </summary>
	public static class CharacterConvertPrice
	{
		public const int GRADE_3_STONE		= 10;
		public const int GRADE_4_STONE		= 30;
		public const int GRADE_5_STONE		= 100;
		public const int GRADE_6_STONE		= 300;
		public const int GARDE_3_GOLD		= 10000;
		public const int GARDE_4_GOLD		= 30000;
		public const int GARDE_5_GOLD		= 100000;
		public const int GARDE_6_GOLD		= 300000;
	}

	/// <summary>
	/// The dungeon levels rise in the order listed, from 7 to 40. Each package_pop min/max pair is
	/// 10 apart: 1050 to 1060 and 1080 to 1090.
	/// </summary>
	public static class CONTENT_LEVEL
	{
		public const int DUNGEON_DAILY			= 7;
		public const int DUNGEON_PVP			= 10;
		public const int DUNGEON_WAVE			= 15;
		public const int DUNGEON_TOWER			= 20;
		public const int DUNGEON_SECRET			= 25;
		public const int DUNGEON_CHAOS			= 30;
		public const int DUNGEON_POWERWARFARE	= 35;
		public const int DUNGEON_WORLDBOSS		= 40;
		public const int package_pop_6_min		= 1050;
		public const int package_pop_6_max		= 1060;
		public const int package_pop_9_min		= 1080;
		public const int package_pop_9_max		= 1090;
	}

	public static class CONTENT_SPRITE_NAME
	{
		public const string EMBLEM_NAME_PREFIX	= "Emblem_";
	}

	/// <summary>
	/// Both constants are CHAR_CONDITION_TYPE.DecreaseAtk (value 51), so they equal each other in
	/// any comparison, and one switch cannot list both as separate cases.
	/// </summary>
	public static class SKILL_CONDITION_TYPE
	{
		public const CHAR_CONDITION_TYPE DEBUFF_CREEPING_POISON		= CHAR_CONDITION_TYPE.DecreaseAtk;
		public const CHAR_CONDITION_TYPE DECREASE_STATUS_DURATION	= CHAR_CONDITION_TYPE.DecreaseAtk;
	}

	public class RubyPackageData
	{
		public int shopTableIdx;
		public int buyCnt;
		public ShopData shopData;

		/// <summary>
		/// Copies shop_id into shopTableIdx and buy_cnt into buyCnt, then builds a ShopData from
		/// the same shop_id, so the index and the ShopData always come from one id.
		/// </summary>
		public static RubyPackageData Convert(noblesse.Packet.PackageTakeList.Ack.TakeInfo info)
		{
			RubyPackageData data = new RubyPackageData();
			data.shopTableIdx = info.shop_id;
			data.buyCnt = info.buy_cnt;
			data.shopData = new ShopData(info.shop_id);
			return data;
		}
	}

	/// <summary>
	/// Values sit in blocks: 1 to 32 and 99, then 1101 to 1424, 2001 to 2101, and 3001 to 3201.
	/// Each Item_Buff_Time_N is 1400 + N; for example, Item_Buff_Time_24 is 1424.
	/// </summary>
	public enum ITEM_TYPE
	{
		NONE					= 0 ,
		Ruby					= 1 ,
		Gold					= 2 ,
		Mileage					= 3 ,
		Point_Social			= 4 ,
		Point_Guild				= 5 ,
		Point_PVP				= 6 ,
		PowerWarfareReward		= 7 ,
		Special_Event_Coin		= 8 ,
		Special_Event_Mileage	= 9 ,
		WorldBossCoin			= 10 ,
		Stamina_Story			= 11 ,
		Stamina_PVP				= 12 ,
		Stamina_Daily			= 13 ,
		Stamina_Secret			= 14 ,
		Stamina_Raid			= 15 ,
		Stamina_Wave			= 16 ,
		Stamina_Tower			= 17 ,
		Stamina_Chaos			= 18 ,
		Stamina_Garmun			= 19 ,
		Stamina_PowerWarfare	= 20 ,
		Stamina_WorldBoss		= 21 ,
		SoulFragment			= 31 ,
		HighSoulFragment		= 32 ,
		RealMoney				= 99 ,
		Item_Skill				= 1101 ,
		Normal_ImproveItem		= 1201 ,
		Item_EvolveATK			= 1202 ,
		Item_EvolveDEF			= 1203 ,
		Item_EvolveSUP			= 1204 ,
		Special_ImproveItem		= 1205 ,
		Item_Arousal			= 1301 ,
		Item_Buff_Time_1		= 1401 ,
		Item_Buff_Time_2		= 1402 ,
		Item_Buff_Time_3		= 1403 ,
		Item_Buff_Time_6		= 1406 ,
		Item_Buff_Time_24		= 1424 ,
		Item_Equip1				= 2001 ,
		Item_Equip2				= 2002 ,
		Item_Equip3				= 2003 ,
		Item_Equip4				= 2004 ,
		Item_Equip5				= 2005 ,
		Item_Equip6				= 2006 ,
		Item_SubEquipItem		= 2101 ,
		Chacter_Gacha			= 3001 ,
		Item_Gacha				= 3002 ,
		SubItem_Gacha			= 3003 ,
		Character_Select		= 3101 ,
		Item_Select				= 3102 ,
		SubItem_Select			= 3103 ,
		SecretDungeonRandomBox	= 3201 ,
	}

	public enum ITEM_CATEGORY
	{
		NONE			= 0 ,
		Goods			= 1 ,
		Character		= 101 ,
		Consume			= 121 ,
		Equip			= 131 ,
		Stamina			= 141 ,
		Ticket			= 151 ,
		SubItem			= 161 ,
		Gacha			= 201 ,
		ChoiceCharacter	= 202 ,
		ChoiceItem		= 203 ,
		ImproveItem		= 204 ,
		BuffItem		= 301 ,
		Item_Package	= 401 ,
		CostumeItem		= 501 ,
	}

	/// <summary>
	/// Grades rise with their numbers, from D (1) to Origine (8), so an ordered comparison such as
	/// grade &gt;= ITEM_GRADE.S follows this order.
	/// </summary>
	public enum ITEM_GRADE
	{
		NONE	= 0 ,
		D		= 1 ,
		C		= 2 ,
		B		= 3 ,
		A		= 4 ,
		S		= 5 ,
		SS		= 6 ,
		SSS		= 7 ,
		Origine	= 8 ,
	}

	public enum INVENTORY_TYPE
	{
		None		= 0 ,
		Character	= 1 ,
		Item		= 2 ,
		SubItem		= 3 ,
	}

	public enum CHAR_TYPE
	{
		OFFENSE		= 1 ,
		DEFENSE		= 2 ,
		SUPPORT		= 3 ,
	}

	public enum CHAR_SUB_TYPE
	{
		None		= 0 ,
	}

	public enum CHAR_STAT_TYPE
	{
		None					= 0 ,
		HealthPoint				= 1 ,
		Attack					= 2 ,
		Defence					= 3 ,
		Hit						= 4 ,
		Dodge					= 5 ,
		Critical				= 6 ,
		IncreaseCriticalDamage	= 7 ,
		AttackSpeed				= 8 ,
		Penetarte				= 9 ,
		MoveSpeed				= 10 ,
		CoolTimeRate			= 11 ,
		AttackRange				= 12 ,
		IncreaseHP				= 13 ,
		IncreaseAtk				= 14 ,
		IncreaseDef				= 15 ,
		IncreaseSkillDamage		= 16 ,
		DecreaseCritical		= 17 ,
		DecreaseCriticalDamage	= 18 ,
		DecreasePenetarte		= 19 ,
		DecreaseSkillDamage		= 20 ,
	}

	/// <summary>
	/// Only None has an explicit value, and each later member is one more than the member above it:
	/// IncreaseAtk is 1, BuffMax 49, SelfHp_up_1 50, DecreaseAtk 51 and Pve_ReceiveHealDown 86.
	/// Inserting, removing or reordering a member changes the number behind every name after it.
	/// </summary>
	public enum CHAR_CONDITION_TYPE
	{
		None					= 0 ,
		IncreaseAtk ,
		IncreaseDef ,
		IncreaseHit ,
		IncreaseDod ,
		IncreaseCri ,
		IncreaseCriDamage ,
		IncreaseAsp ,
		IncreaseMoveSpeed ,
		IncreaseSp ,
		IncreaseSkillDamage ,
		DecreaseCoolTime ,
		AddDamage ,
		AddDamage_Normal ,
		AddDamage_Boss ,
		AddDamage_Crack ,
		AddDamage_Offense ,
		AddDamage_Defence ,
		AddDamage_Support ,
		Shield ,
		Unbeatable ,
		Reflect ,
		Absorb ,
		BloodSucking ,
		RecoveryDot ,
		RecoveryImmediately ,
		ReleaseDebuff1 ,
		ImmunCombine1 ,
		ImmunCombine2 ,
		ImmunCombine3 ,
		ImmunIgnoreDef ,
		IgnoreDef ,
		Anger1 ,
		Anger2 ,
		Berserk1 ,
		Berserk2 ,
		Rage1 ,
		Rage2 ,
		ChargeBubble ,
		TeamImmortal ,
		TeamRevive ,
		OwnImmortal ,
		OwnRevive ,
		Splash_Attacker ,
		Splash_Hitter ,
		Pvp_IncreaseDodge ,
		Pve_IncreaseDodge ,
		ElementAttackDmg ,
		ExtremeUpElementResist ,
		BuffMax ,
		SelfHp_up_1 ,
		DecreaseAtk ,
		DecreaseDef ,
		DecreaseHit ,
		DecreaseDod ,
		DecreaseCri ,
		DecreaseCriDamage ,
		DecreaseAsp ,
		DecreaseMoveSpeed ,
		DecreaseSP ,
		DecreasePen ,
		DecreaseSkillDamage ,
		IncreaseCoolTime ,
		Stun ,
		Freeze ,
		Sleep ,
		Silent ,
		Fear ,
		Confusion ,
		Paralysis ,
		ElectricShock ,
		Poisoning ,
		Bleeding ,
		KnockDown ,
		Knockback ,
		Pulling ,
		Provocation ,
		Restrict ,
		UnableRecovery ,
		ReleaseBuff1 ,
		ReleaseBuffAndDamage ,
		StealBuff ,
		StealSP ,
		Pvp_DamageDown ,
		Pvp_ReceiveHealDown ,
		Pve_DamageDown ,
		Pve_ReceiveHealDown ,
	}

	public enum SKILL_DURATION_TYPE
	{
		ONCE			= 0 ,
		BUFF_TIME		= 1 ,
		BUFF_DOT		= 2 ,
		BUFF_INFINITE	= 3 ,
	}

	public enum SKILL_EXCEPTION_TYPE
	{
		None		= 0 ,
		Dash		= 1 ,
		DashAndPush	= 2 ,
		BackJump	= 3 ,
		Pull		= 4 ,
	}

	public enum SKILL_APPLY_TYPE
	{
		None		= 0 ,
		ApplyValue	= 1 ,
		ApplyProb	= 2 ,
		ApplyTime	= 3 ,
		AddOption	= 4 ,
	}

	public enum SKILL_GROW_TYPE
	{
		None		= 0 ,
		Value		= 1 ,
		Probability	= 2 ,
		Time		= 3 ,
	}

	public enum DUNGEON_PASSIVE_TYPE
	{
		LeaderSkill			= 0 ,
		PlayerSkill			= 1 ,
		SetBuff				= 2 ,
		DungeonBuff			= 3 ,
		GuildBattleBuff		= 4 ,
		PowerWarfareBuff	= 5 ,
	}

	public enum AWAKE_TYPE
	{
		None		= 0 ,
		PVE_Awaken	= 1 ,
		PVP_Awaken	= 2 ,
		IRON		= 3 ,
	}

	/// <summary>
	/// The values skip 2 to 5 and also 14, so they are not a gap-free range from 0 and cannot be
	/// used as indexes into an array sized by the member count.
	/// </summary>
	public enum DECK_NUM
	{
		None						= 0 ,
		DECK_MAIN					= 1 ,
		GARMUN_DECK_1				= 6 ,
		GARMUN_DECK_2				= 7 ,
		DECK_RAID					= 8 ,
		DECK_FIERCEBATTLE_1			= 9 ,
		DECK_FIERCEBATTLE_2			= 10 ,
		DECK_FIERCEBATTLE_3			= 11 ,
		DECK_POWERWARFARE			= 12 ,
		DECK_WORLDBOSS				= 13 ,
		DECK_ATTACK_FIERCEBATTLE_1	= 15 ,
		DECK_ATTACK_FIERCEBATTLE_2	= 16 ,
		DECK_ATTACK_FIERCEBATTLE_3	= 17 ,
	}

	/// <summary>
	/// DECK_MAX and FRONTLEFT are both 5, so they compare equal and one switch cannot have a case
	/// for each. Turning 5 back into a name may give either one.
	/// </summary>
	public enum DECK_POS
	{
		NONE		= 0 ,
		FRONT		= 1 ,
		LEFT		= 2 ,
		RIGHT		= 3 ,
		BACK		= 4 ,
		DECK_MAX	= 5 ,
		FRONTLEFT	= 5 ,
		FRONTRIGHT	= 6 ,
		BACKLEFT	= 7 ,
		BACKRIGHT	= 8 ,
	}

	public enum FIERCE_ATTACK_DECK_TYPE
	{
		ATTACK	= 0 ,
		BAN		= 1 ,
	}

	public enum FIERCE_DEFFENCE_DECK_TYPE
	{
		RESERVE_DECK	= 0 ,
		BAN_DECK		= 1 ,
	}

	/// <summary>
	/// FIRST_READY is 1, the same value as MY_BAN_PICK_1, so the two cannot be told apart at
	/// runtime. The numbered states run 0 to 12 in order, and END is 14.
	/// </summary>
	public enum PICKSTATE
	{
		START_0					= 0 ,
		MY_BAN_PICK_1			= 1 ,
		ENEMY_BAN_OPEN_2		= 2 ,
		FIRST_ENEMY_OPEN_3		= 3 ,
		FIRST_MY_PARTY_PICK_4	= 4 ,
		FIRST_ENEMY_OPEN_5		= 5 ,
		SECOND_MY_PARTY_PICK_6	= 6 ,
		SECOND_ENEMY_OPEN_7		= 7 ,
		SECOND_MY_PARTY_PICK_8	= 8 ,
		THIRD_ENEMY_OPEN_9		= 9 ,
		THIRD_MY_PARTY_PICK_10	= 10 ,
		THIRD_ENEMY_OPEN_11		= 11 ,
		COMPLETE_12				= 12 ,
		FIRST_READY				= 1 ,
		END						= 14 ,
	}

	/// <summary>
	/// Quest_Step_n equals n + 5 (Quest_Step_1 is 6 and Quest_Step_7 is 12). That makes seven step
	/// members, the same count as Constant.MAX_STEP.
	/// </summary>
	public enum Quest_Type
	{
		None				= 0 ,
		Quest_Daily			= 1 ,
		Quest_Weekly		= 2 ,
		Quest_Monthly		= 3 ,
		Quest_Achievement	= 4 ,
		Quest_Event			= 5 ,
		Quest_Step_1		= 6 ,
		Quest_Step_2		= 7 ,
		Quest_Step_3		= 8 ,
		Quest_Step_4		= 9 ,
		Quest_Step_5		= 10 ,
		Quest_Step_6		= 11 ,
		Quest_Step_7		= 12 ,
		Quest_Step_Clear	= 13 ,
	}

	public enum Quest_ActionType
	{
		None									= 0 ,
		QUEST_TYPE_ACCOUNT_LV_UP				= 1 ,
		QUEST_TYPE_ACCESS_EVENT					= 2 ,
		QUEST_TYPE_TUTORIAL_CLEAR				= 3 ,
		QUEST_TYPE_STORY_STAGE_IN				= 4 ,
		QUEST_TYPE_STORY_STAGE_CLEAR			= 5 ,
		QUEST_TYPE_STORY_STAGE_CLEAR_NUMBER		= 6 ,
		QUEST_TYPE_MONSTER_KILL					= 7 ,
		QUEST_TYPE_DAILY_DUNGEON_IN				= 8 ,
		QUEST_TYPE_DAILY_DUNGEON_CLEAR			= 9 ,
		QUEST_TYPE_INFINITE_TOP_IN				= 10 ,
		QUEST_TYPE_INFINITE_TOP_CLEAR			= 11 ,
		QUEST_TYPE_WAVE_DUNGEON_IN				= 12 ,
		QUEST_TYPE_WAVE_DUNGEON_CLEAR			= 13 ,
		QUEST_TYPE_WAVE_DUNGEON_STAGE			= 14 ,
		QUEST_TYPE_SECRET_DUNGEON_IN			= 15 ,
		QUEST_TYPE_SECRET_DUNGEON_CLEAR			= 16 ,
		QUEST_TYPE_PVP_IN						= 17 ,
		QUEST_TYPE_PVP_WIN						= 18 ,
		QUEST_TYPE_PVP_LOSE						= 19 ,
		QUEST_TYPE_CHAOS_DUNGEON_IN				= 20 ,
		QUEST_TYPE_POWERWARFARE_IN				= 21 ,
		QUEST_TYPE_WORLDBOSS_IN					= 22 ,
		QUEST_TYPE_GUILD_ATTEND					= 23 ,
		QUEST_TYPE_GUILD_RAID_IN				= 24 ,
		QUEST_TYPE_GUILD_WAR					= 25 ,
		QUEST_TYPE_FRIEND_ACCEPT_COUNT			= 26 ,
		QUEST_TYPE_FRIEND_SUMMON				= 27 ,
		QUEST_TYPE_SEND_FRIEND_POINT			= 28 ,
		QUEST_TYPE_HERO_GET						= 29 ,
		QUEST_TYPE_HERO_GACHA					= 30 ,
		QUEST_TYPE_HERO_ENCHANT					= 31 ,
		QUEST_TYPE_HERO_EVOLUTION				= 32 ,
		QUEST_TYPE_HERO_TRANSCEND				= 33 ,
		QUEST_TYPE_HERO_WAKE					= 34 ,
		QUEST_TYPE_HERO_SKILL_ENCHANT			= 35 ,
		QUEST_TYPE_HERO_COMPOSE					= 36 ,
		QUEST_TYPE_HERO_CONVERT					= 37 ,
		QUEST_TYPE_HERO_DECOMPOSITION			= 38 ,
		QUEST_TYPE_HERO_IMPROVE					= 39 ,
		QUEST_TYPE_EQUIP_GET					= 40 ,
		QUEST_TYPE_EQUIP_GACHA					= 41 ,
		QUEST_TYPE_EQUIP_ENCHANT				= 42 ,
		QUEST_TYPE_EQUIP_EVOLUTION				= 43 ,
		QUEST_TYPE_SUBITEM_GET					= 44 ,
		QUEST_TYPE_SUBITEM_ENCHANT				= 45 ,
		QUEST_TYPE_SUBITEM_EVOLUTION			= 46 ,
		QUEST_TYPE_SUBITEM_MIX					= 47 ,
		QUEST_TYPE_DAILY_QUEST_CLEAR			= 48 ,
		QUEST_TYPE_WEEK_QUEST_CLEAR				= 49 ,
	}

	public enum Quest_FormatType
	{
		Quest_Format_Count		= 0 ,
		Quest_Format_Accumulate	= 1 ,
		Quest_Format_Target		= 2 ,
	}

	public enum LOBBY_POPUP_TYPE
	{
		Common_Msg					= 0 ,
		Lack_Goods					= 1 ,
		Sell						= 2 ,
		Purchase_ShopItem			= 3 ,
		Purchase_SlotExtend			= 4 ,
		Reward_List					= 5 ,
		Reward_Present				= 6 ,
		Nickname_Change				= 7 ,
		Friend_Request				= 8 ,
		Friend_Accept				= 9 ,
		Friend_Reject				= 10 ,
		Friend_Delete				= 11 ,
		Character_Enchant			= 12 ,
		Character_Evolution			= 13 ,
		Character_Awaken			= 14 ,
		Character_Transcend			= 15 ,
		Character_Combine			= 16 ,
		Skill_Learn					= 17 ,
		Skill_Enchant				= 18 ,
		BloodStone_Enchant			= 19 ,
		BloodStone_Evolution		= 20 ,
		ReStart_PVP					= 21 ,
		ReStart_WaveDungeon			= 22 ,
		Refresh_FierceBattleTarget	= 23 ,
	}

	/// <summary>
	/// Numbered by position from NONE = 0, so SpecialEvent is 29; inserting a member renumbers
	/// every member after it.
	/// </summary>
	public enum LOBBY_RESERVATION_UI_TYPE
	{
		NONE						= 0 ,
		CHARACTER_INFO ,
		DUNGEON_STORY ,
		DUNGEON_STORY_STAGE ,
		DUNGEON_DAILY ,
		DUNGEON_DAILY_STAGE ,
		DUNGEON_TOWER ,
		DUNGEON_TOWER_STAGE ,
		DUNGEON_WAVE ,
		DUNGEON_WAVE_STAGE ,
		DUNGEON_PVP ,
		DUNGEON_PVP_STAGE ,
		DUNGEON_SECRET ,
		DUNGEON_SECRET_STAGE ,
		DUNGEON_CHAOS_STAGE ,
		DUNGEON_EVENTMAP ,
		DUNGEON_GUILDRAID_STAGE ,
		DUNGEON_GUILD_BATTLE_STAGE ,
		DUNGEON_POWER_WARFARE ,
		DUNGEON_WORLDBOSS_MAP ,
		DUNGEON_WORLDBOSS_READY ,
		SHOP_RUBY ,
		SHOP_GOLD ,
		SHOP_ACTIONPOINT ,
		FRIEND_LIST ,
		Quest ,
		Event ,
		PlayerSkill ,
		SelectExtraMode ,
		SpecialEvent ,
	}


	/// <summary>
	/// Numbered by position from Character_Info = 0 to SubWeapon = 17.
	/// </summary>
	public enum CharInven_Type
	{
		Character_Info				= 0 ,
		Character_Select ,
		PartyManager ,
		Character_Enchant ,
		Character_Evolution ,
		Character_Awaken ,
		Character_AwakenChange ,
		Character_Transcend ,
		Character_SkillEnchant ,
		Character_Combine ,
		Character_Combination ,
		Character_Convert ,
		Character_Decomposition ,
		BloodStone_Info ,
		BloodStone_Enchant ,
		BloodStone_Evolution ,
		BloodStone_Sell ,
		SubWeapon ,
	}

	/// <summary>
	/// Numbered by position from None = 0 to Decomposition = 13.
	/// </summary>
	public enum CharSlot_ActionType
	{
		None			= 0 ,
		Select ,
		Party ,
		Enchant ,
		Evolution ,
		Awaken ,
		AwakenChange ,
		Transcend ,
		LimitTranscend ,
		SkillEnchant ,
		Combine ,
		Combination ,
		Convert ,
		Decomposition ,
	}

	public enum ItemActionType
	{
		INVEN		= 0 ,
		STRENGTHEN	= 1 ,
		EVOLUTION	= 2 ,
		SELL		= 3 ,
		MIX			= 4 ,
	}

	public enum ItemEquip_Action_Type
	{
		BloodStone_Equip	= 0 ,
		BloodStone_Remove	= 1 ,
	}

	public enum ItemFilterType
	{
		GRADE		= 0 ,
		ENCHANT		= 1 ,
		PART		= 2 ,
		SETINDEX	= 3 ,
	}

	/// <summary>
	/// NUM is 4, the same as Constant.MAX_ITEM_OPTION_COUNT, but the two are separate literals.
	/// </summary>
	public enum ITEM_OPTION
	{
		NUM		= 4 ,
	}

	/// <summary>
	/// No member has a value from 15 to 20, so the values are not a gap-free range.
	/// </summary>
	public enum SHOP_TYPE
	{
		NONE				= 0 ,
		Ruby				= 1 ,
		GOLD				= 2 ,
		ACTIONPOINT			= 3 ,
		FRIENDPOINT			= 4 ,
		GUILD_RAID_POINT	= 5 ,
		CONTRACT			= 6 ,
		MILEAGE				= 7 ,
		SPECIAL_EVENT_COIN	= 8 ,
		WORLDBOSS_COIN		= 9 ,
		PACKAGE				= 10 ,
		GACHA_NORMAL_HERO	= 11 ,
		GACHA_HIGH_HERO		= 12 ,
		HOTDEAL				= 13 ,
		COSTUMESHOP			= 14 ,
		SPICAL_PACKAGE		= 21 ,
		SPICALSHOP			= 22 ,
		GACHA_NORMAL_ITEM	= 23 ,
		GACHA_HIGH_ITEM		= 24 ,
	}

	public enum COSTUMESHOP_PERIOD_TYPE
	{
		NORMAL	= 0 ,
		LIMIT	= 1 ,
		RENTAL	= 2 ,
		Resale	= 3 ,
	}

	public enum AccountBuffIndex
	{
		Daily_RubyBonus			= 101 ,
		Package_RubyBonus		= 201 ,
		Package_Acceleration	= 202 ,
		Package_AutoSkill		= 203 ,
		Shop_RubyBonus			= 301 ,
		Shop_GoldBonus			= 302 ,
		Shop_GachaBuff			= 303 ,
		FreeActionPoint_Story	= 401 ,
	}

	public enum AccountBuffType
	{
		Package		= 1 ,
		Guild		= 2 ,
		PlayerSkill	= 3 ,
	}

	/// <summary>
	/// The values count up one at a time instead of being powers of two. Buff1 | Buff2 gives 3,
	/// which is Buff3, so a bitwise combination cannot be told apart from a single member.
	/// </summary>
	public enum Buff_Flag
	{
		None	= 0 ,
		Buff1	= 1 ,
		Buff2	= 2 ,
		Buff3	= 3 ,
		Buff4	= 4 ,
	}

	public enum CHAT_TYPE
	{
		ALL			= 0 ,
		NormalChat	= 1 ,
		GarmunChat	= 2 ,
		SystemChat	= 3 ,
		NoticeChat	= 4 ,
	}

	/// <summary>
	/// Numbered by position from NONE = 0 to PresentReceive = 20.
	/// </summary>
	public enum CHAT_GETPAPH
	{
		NONE				= 0 ,
		Gacha_Normal_Hero ,
		Gacha_High_Hero ,
		Gacha_High_Hero10 ,
		Gacha_Super_Hero ,
		Gacha_Super_Hero10 ,
		Gacha_Normal_Item ,
		Gacha_Item ,
		Gacha_Item10 ,
		Gacha_High_Item ,
		Gacha_High_Item10 ,
		Gacha_Super_Item ,
		Gacha_Super_Item10 ,
		Character_Evolution ,
		Character_Awaken ,
		Character_Combine ,
		Character_Convert ,
		Item_Evolution ,
		SubItem_Upgrade ,
		SubItem_mix ,
		PresentReceive ,
	}

	public enum MemberGrade
	{
		None					= 0 ,
		Garmun_Grade_Master		= 1 ,
		Garmun_Grade_SubMaster	= 2 ,
		Garmun_Grade_Elite		= 3 ,
		Garmun_Grade_Normal		= 4 ,
		Garmun_Grade_Wait		= 10 ,
	}

	public enum JoinOption
	{
		Open		= 0 ,
		FreeJoin	= 1 ,
		NonFreeJoin	= 2 ,
	}



	public enum DungeonStartIdx
	{
		PVP_MODE					= 2 ,
		WAVE_MODE					= 5 ,
		GUILDRAID_MODE				= 7 ,
		CHAOS_MODE					= 8 ,
		GARMUNBATTLE_MODE			= 9 ,
		Win_PowerWarFareReward		= 10 ,
		Draw_PowerWarFareReward		= 11 ,
		Lose_PowerWarFareReward		= 12 ,
		Person_PowerWarFareReward	= 13 ,
		WorldBoss_Season_Reward		= 14 ,
	}

	public enum RankRewardType
	{
		None				= 0 ,
		PVP_Rank_Reward		= 1 ,
		PVP_League_Reward	= 2 ,
	}

	public enum PVP_League_Grade
	{
		None	= 0 ,
	}

	public enum LobbyNewIconType
	{
		Lobby_Character		= 0 ,
		Lobby_Adventrue ,
		Lobby_Collection ,
		Lobby_Friend ,
		Lobby_Garmun ,
		Lobby_Event ,
		Lobby_Event_Special ,
		Lobby_Event_Step ,
	}

	public enum LeftMenuType
	{
		Notice			= 0 ,
		Event ,
		BasicAtted ,
		SpecialAttend1 ,
		SpecialAttend2 ,
		Achievement ,
		DailyShop ,
		Cupon ,
		Cafe ,
		Help ,
		MoreGames ,
	}

	public enum NavigationType
	{
		Account_Level_Up		= 0 ,
		Quest_Complete ,
		Meet_Challenge_Mode ,
		Meet_Account_Skill ,
		Nobless_Event ,
		Special_Event_Quest ,
	}

	/// <summary>
	/// Max is 9, one past WorldBoss at 8, so it equals the number of members before it, counting
	/// None. That makes it usable as an exclusive loop bound or an array length.
	/// </summary>
	public enum EXTRA_STAGE_TYPE
	{
		None			= 0 ,
		Daily ,
		cleanDungeon ,
		WaveDungon ,
		PVP ,
		SecretDungeon ,
		ChaosDungeon ,
		PowerWarfare ,
		WorldBoss ,
		Max ,
	}

	/// <summary>
	/// The values are distinct powers of two, so they combine with OR: ATK | SUP is 5, and 5 &amp;
	/// DEF is 0. The enum has no [Flags] attribute, so ToString on a combination prints the number,
	/// as in "5".
	/// </summary>
	public enum DAY_DUNGEON_FLAG
	{
		ATK		= 1 ,
		DEF		= 2 ,
		SUP		= 4 ,
	}

	public enum PLAYER_SKILL_TYPE
	{
		NONE		= 0 ,
		ATTACK		= 1 ,
		DEFECE		= 2 ,
		OffenceType	= 3 ,
		DefenceType	= 4 ,
		HealthType	= 5 ,
		Util		= 6 ,
	}

	public enum COMBINATION_TYPE
	{
		Normal			= 0 ,
		AwakenChange	= 1 ,
	}

	public enum COMBINATION_SUBTYPE
	{
		Offence_Character	= 1 ,
		Defence_Character	= 2 ,
		Health_Character	= 3 ,
		Special_Character	= 4 ,
		Legend_Character	= 5 ,
		Gacha_Character		= 6 ,
	}

	public enum COMB_INGRE_TYPE
	{
		FixedCharacter			= 1 ,
		AnyCharacter			= 2 ,
		OriginValueCharacter	= 3 ,
		MIN_VALUE_CHAR			= 4 ,
	}

	public enum CHAR_IMPROVE_TYPE
	{
		Stat	= 0 ,
	}

	public enum CHAR_IMPROVE_GROW_TYPE
	{
		Fix			= 0 ,
		Increase	= 1 ,
	}

	public enum CompoSoulWeaponType
	{
		SubItemUpgrade			= 1 ,
		SubItemUpgradeToUid		= 2 ,
	}

	public enum PRESENT_TYPE
	{
		Item			= 0 ,
		GoodsPoint		= 1 ,
		ActionPoint		= 2 ,
		FriendPoint		= 3 ,
		BuffItem		= 4 ,
	}

	public enum PRESENT_CATEGORY
	{
		Operation_Reward			= 1 ,
		Operation_Reward_Chat		= 2 ,
		Regular_Push_Reward			= 3 ,
		Tower_Dungeon_Reward		= 4 ,
		Garmun_Battle_Daily_Reward	= 5 ,
	}

	/// <summary>
	/// Declared in descending order, but the values are explicit, so the order does not matter;
	/// Enum.GetValues still returns them ascending, with EVENT_GUIDE first.
	/// </summary>
	public enum EVENT_TYPE
	{
		EVENT_PLAYING	= 3 ,
		EVENT_ACHIEVE	= 2 ,
		EVENT_GUIDE		= 1 ,
	}

	public enum EVENT_GOALTYPE
	{
		Guide	= 1 ,
		Achieve	= 2 ,
	}

	/// <summary>
	/// Same names and values as EVENT_GOALTYPE but a separate type, so converting between the two
	/// needs a cast through int.
	/// </summary>
	public enum AchieveEventType
	{
		Guide	= 1 ,
		Achieve	= 2 ,
	}

	public enum EventToggleType
	{
		ActionPoint	= 0 ,
		UseGame		= 1 ,
	}

	/// <summary>
	/// A static class with an int const instead of an enum, so it compares against int fields
	/// without a cast.
	/// </summary>
	public static class CLEAR_CONDITION_TYPE
	{
		public const int TYPE_CRYSTAL_MIX	= 1;
	}

	public enum MAP_MOVE_TYPE
	{
		NONE	= 0 ,
		RUN		= 1 ,
		FLY		= 2 ,
	}

	/// <summary>
	/// Numbered by position from TEXTMSGBOX = 0 to SendPresent = 7.
	/// </summary>
	public enum MSGBOX_TYPE
	{
		TEXTMSGBOX		= 0 ,
		IMAGEMSGBOX ,
		TOASTMESSAGE ,
		TOOLTIPBOX ,
		ItemInfo ,
		CharInfo ,
		ChatItemInfo ,
		SendPresent ,
	}

	public enum Dialogue_Type
	{
		None		= 0 ,
		Talk		= 1 ,
		Bubble		= 2 ,
		Toon		= 3 ,
		SoundEffect	= 4 ,
	}

	public enum Dialogue_Face_Type
	{
		None	= 0 ,
	}

	/// <summary>
	/// Numbered by position from None = 0 to Black = 6.
	/// </summary>
	public enum Dialogue_Bubble_Shape
	{
		None		= 0 ,
		LeftTop ,
		RightTop ,
		LeftBottom ,
		RightBottom ,
		Impact ,
		Black ,
	}

	/// <summary>
	/// The value of SizeN is N / 25 - 1; for example, Size75 is 2.
	/// </summary>
	public enum Dialogue_Bubble_Size
	{
		Size25	= 0 ,
		Size50	= 1 ,
		Size75	= 2 ,
	}

	/// <summary>
	/// Numbered by position from None = 0 to Decrease = 6.
	/// </summary>
	public enum Dialogue_Toon_Appearance_Type
	{
		None		= 0 ,
		Left ,
		Right ,
		Top ,
		Bottom ,
		Increase ,
		Decrease ,
	}

	public enum Dialogue_Toon_Camera_Type
	{
		None	= 0 ,
		Vibrate	= 1 ,
	}
}
