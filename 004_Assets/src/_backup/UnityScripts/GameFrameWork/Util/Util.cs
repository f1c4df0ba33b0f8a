/*
 * Static helpers for the game client: number and time formatting with a fixed culture, string
 * splitting and whitespace handling, 2D geometry, bit flags, and game rules read from WorldData
 * and its table loader. The g_ accessors and the table lookups go through Singleton<T>.Instance,
 * so the first use creates that manager. Stat text joins a localized title from LanguageManager
 * with NumToCommaStr or FloatToStrN1, chosen by IsPercentageStat. Characters, titles and PVP
 * leagues share one grade colour scale in GetGradeColor.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using UnityEngine;

public static class Util
{
	/// <summary>
	/// A fixed en-US culture keeps output the same on every device locale, so 1234567 always
	/// formats as "1,234,567".
	/// </summary>
	private static readonly CultureInfo m_numberCulture = new CultureInfo("en-US");

	private const float PVP_TIME_OVER_START = 60f;
	private const float PVP_TIME_OVER_STEP_TIME = 15f;
	private const int PVP_TIME_OVER_MAX_STEP = 6;
	private const float PVP_TIME_OVER_STEP_RATE = 0.2f;

	/// <summary>
	/// Indexed by (int)DayOfWeek, so entry 0 is Sunday with all three flags. Monday and Thursday
	/// give ATK, Tuesday and Friday DEF, Wednesday and Saturday SUP; exactly seven entries are
	/// needed.
	/// </summary>
	private static readonly NobDefine.DAY_DUNGEON_FLAG[] m_dayDungeonSchedule =
	{
		NobDefine.DAY_DUNGEON_FLAG.ATK | NobDefine.DAY_DUNGEON_FLAG.DEF | NobDefine.DAY_DUNGEON_FLAG.SUP,
		NobDefine.DAY_DUNGEON_FLAG.ATK,
		NobDefine.DAY_DUNGEON_FLAG.DEF,
		NobDefine.DAY_DUNGEON_FLAG.SUP,
		NobDefine.DAY_DUNGEON_FLAG.ATK,
		NobDefine.DAY_DUNGEON_FLAG.DEF,
		NobDefine.DAY_DUNGEON_FLAG.SUP,
	};

	/// <summary>
	/// Each accessor reads Singleton&lt;T&gt;.Instance, which creates the manager on a new
	/// persistent GameObject the first time.
	/// </summary>
	public static WorldData g_WorldData
	{
		get { return Singleton<WorldData>.Instance; }
	}

	public static NetWork.NetworkManager g_NetworkManager
	{
		get { return Singleton<NetWork.NetworkManager>.Instance; }
	}

	public static SoundManager g_SoundManager
	{
		get { return Singleton<SoundManager>.Instance; }
	}

	public static string persistentDataPath
	{
		get { return Application.persistentDataPath; }
	}

	#region String
	public static string CombineString(params string[] strs)
	{
		return string.Concat(strs);
	}

	/// <summary>
	/// Only this int overload is an extension method. The format shows no decimals, so the float
	/// and double overloads round the fraction away: 1234.6 gives "1,235".
	/// </summary>
	public static string NumToCommaStr(this int value)
	{
		return value.ToString("#,##0", m_numberCulture);
	}

	public static string NumToCommaStr(uint value)
	{
		return value.ToString("#,##0", m_numberCulture);
	}

	public static string NumToCommaStr(long value)
	{
		return value.ToString("#,##0", m_numberCulture);
	}

	public static string NumToCommaStr(ulong value)
	{
		return value.ToString("#,##0", m_numberCulture);
	}

	public static string NumToCommaStr(float value)
	{
		return value.ToString("#,##0", m_numberCulture);
	}

	public static string NumToCommaStr(double value)
	{
		return value.ToString("#,##0", m_numberCulture);
	}

	public static string IntToStrBySpecificCulture(this int value)
	{
		return value.ToString("N0", m_numberCulture);
	}

	public static string IntToStrBySpecificCulture(this long value)
	{
		return value.ToString("N0", m_numberCulture);
	}

	public static string IntToStrBySpecificCulture(this ulong value)
	{
		return value.ToString("N0", m_numberCulture);
	}

	public static string FloatToStrN1(float value)
	{
		return value.ToString("N1", m_numberCulture);
	}

	public static float Round(float value, int digits)
	{
		return (float)Math.Round(value, digits, MidpointRounding.AwayFromZero);
	}

	/// <summary>
	/// Empty segments are kept, so ("a,,b", ",", 1) gives an empty string. A null or empty input,
	/// or an index outside the split, also gives an empty string.
	/// </summary>
	public static string DivideString(string str, string separator, int index)
	{
		if (string.IsNullOrEmpty(str))
			return string.Empty;

		string[] split = str.Split(new string[] { separator }, StringSplitOptions.None);
		if (index < 0 || index >= split.Length)
			return string.Empty;

		return split[index];
	}

	/// <summary>
	/// Removes every whitespace character and lowercases the rest by invariant rules, so " Ab C\t"
	/// gives "abc".
	/// </summary>
	public static string ReplaceToLower(string str)
	{
		if (string.IsNullOrEmpty(str))
			return string.Empty;

		StringBuilder sb = new StringBuilder(str.Length);
		for (int i = 0; i < str.Length; i++)
		{
			if (!char.IsWhiteSpace(str[i]))
				sb.Append(char.ToLowerInvariant(str[i]));
		}
		return sb.ToString();
	}

	public static bool isContainSpcae(string str)
	{
		if (string.IsNullOrEmpty(str))
			return false;

		for (int i = 0; i < str.Length; i++)
		{
			if (char.IsWhiteSpace(str[i]))
				return true;
		}
		return false;
	}
	#endregion

	#region Time
	/// <summary>
	/// Treats the value as Unix seconds and converts it to the device's local time zone; values
	/// outside DateTimeOffset's range throw ArgumentOutOfRangeException.
	/// </summary>
	public static DateTime UnixTimeStampToDateTime(long unixTimeStamp)
	{
		return DateTimeOffset.FromUnixTimeSeconds(unixTimeStamp).LocalDateTime;
	}

	/// <summary>
	/// Negative spans are shown by magnitude, with only the two largest units: "1d 3h", "2h 5m", or
	/// "1m 30s" for 90 seconds.
	/// </summary>
	public static string GetTimeToString(TimeSpan time)
	{
		if (time.Ticks < 0)
			time = time.Negate();

		if (time.Days > 0)
			return string.Format("{0}d {1}h", time.Days, time.Hours);
		if (time.Hours > 0)
			return string.Format("{0}h {1}m", time.Hours, time.Minutes);
		return string.Format("{0}m {1}s", time.Minutes, time.Seconds);
	}

	/// <summary>
	/// Negative spans show as "00:00:00" rather than by magnitude; the day count is prefixed only
	/// when nonzero, e.g. "1d 02:03:04".
	/// </summary>
	public static string GetTimeToString2(TimeSpan time)
	{
		if (time.Ticks < 0)
			time = TimeSpan.Zero;

		if (time.Days > 0)
			return string.Format("{0}d {1:00}:{2:00}:{3:00}", time.Days, time.Hours, time.Minutes, time.Seconds);
		return string.Format("{0:00}:{1:00}:{2:00}", time.Hours, time.Minutes, time.Seconds);
	}

	/// <summary>
	/// Hours come from TotalHours, so they do not wrap at 24: 90000 seconds gives "25:00:00". This
	/// and the formatters below clamp negative input to zero.
	/// </summary>
	public static string GetTimeStringHHMMSS(double seconds)
	{
		TimeSpan time = TimeSpan.FromSeconds(Math.Max(0, seconds));
		return string.Format("{0:00}:{1:00}:{2:00}", (int)time.TotalHours, time.Minutes, time.Seconds);
	}

	/// <summary>
	/// Seconds are cut off, not rounded: 3599 seconds gives "00:59".
	/// </summary>
	public static string GetTimeStringHHMM(double seconds)
	{
		TimeSpan time = TimeSpan.FromSeconds(Math.Max(0, seconds));
		return string.Format("{0:00}:{1:00}", (int)time.TotalHours, time.Minutes);
	}

	/// <summary>
	/// Minutes come from TotalMinutes, so 3700 seconds gives "61:40".
	/// </summary>
	public static string GetTimeStringMMSS(double seconds)
	{
		TimeSpan time = TimeSpan.FromSeconds(Math.Max(0, seconds));
		return string.Format("{0:00}:{1:00}", (int)time.TotalMinutes, time.Seconds);
	}

	public static string GetTimeStringMMSSCC(this float seconds)
	{
		return GetTimeStringMMSSCC((double)seconds);
	}

	/// <summary>
	/// The last field is hundredths taken from the millisecond part: 65.5 seconds gives "01:05:50".
	/// </summary>
	public static string GetTimeStringMMSSCC(double seconds)
	{
		TimeSpan time = TimeSpan.FromSeconds(Math.Max(0, seconds));
		return string.Format("{0:00}:{1:00}:{2:00}", (int)time.TotalMinutes, time.Seconds, time.Milliseconds / 10);
	}

	public static string GetTimeStringSSCC(double seconds)
	{
		TimeSpan time = TimeSpan.FromSeconds(Math.Max(0, seconds));
		return string.Format("{0:00}:{1:00}", (int)time.TotalSeconds, time.Milliseconds / 10);
	}

	/// <summary>
	/// Days ahead is (target weekday − today + 7) % 7, in local time, plus a week if that moment is
	/// now or already past. From Wednesday 10:00 to Monday 09:00: (1 − 3 + 7) % 7 = 5, so the
	/// result is 4 days 23 hours.
	/// </summary>
	public static TimeSpan GetLeftTimeUntilTargetTime(DayOfWeek day, int hour, int minute = 0, int second = 0)
	{
		DateTime now = DateTime.Now;
		DateTime target = now.Date.AddDays(((int)day - (int)now.DayOfWeek + 7) % 7).Add(new TimeSpan(hour, minute, second));
		if (target <= now)
			target = target.AddDays(7);
		return target - now;
	}

	/// <summary>
	/// The int is cast straight to DayOfWeek, so 0 means Sunday.
	/// </summary>
	public static TimeSpan GetLeftTimeUntilTargetTime(int day, int hour, int minute = 0, int second = 0)
	{
		return GetLeftTimeUntilTargetTime((DayOfWeek)day, hour, minute, second);
	}

	/// <summary>
	/// Gives 23:59:59 on the last day of each month of the current year. Index i holds month i, and
	/// index 0 holds December of this same year.
	/// </summary>
	public static DateTime[] SeasonFinishData()
	{
		int year = DateTime.Now.Year;
		DateTime[] finishDates = new DateTime[12];
		for (int i = 0; i < finishDates.Length; i++)
		{
			int month = i == 0 ? 12 : i;
			finishDates[i] = new DateTime(year, month, DateTime.DaysInMonth(year, month), 23, 59, 59);
		}
		return finishDates;
	}

	/// <summary>
	/// Checks realtimeSinceStartup once per frame, so Time.timeScale has no effect; a zero or
	/// negative time finishes without yielding.
	/// </summary>
	public static IEnumerator WaitForRealSeconds(float time)
	{
		float endTime = Time.realtimeSinceStartup + time;
		while (Time.realtimeSinceStartup < endTime)
		{
			yield return null;
		}
	}
	#endregion

	#region Math
	/// <summary>
	/// percent is on a 0 to 100 scale: 0 or less never succeeds, above 100 always does. Unity's
	/// float Range includes 100, so 100 fails on a roll of exactly 100.
	/// </summary>
	public static bool GetRandomResult(float percent)
	{
		return UnityEngine.Random.Range(0f, 100f) < percent;
	}

	/// <summary>
	/// d1 and d2 tell on which side of line b1–b2 the points a1 and a2 lie; d3 and d4 do the same
	/// for b1 and b2 against line a1–a2. Opposite signs in both pairs mean a crossing. A zero marks
	/// a point lying on the other line, which then counts only inside that segment's box, so
	/// touching endpoints and overlaps return true. For a (0,0)–(2,2) and b (0,2)–(2,0): d1 = −4,
	/// d2 = 4, d3 = 4, d4 = −4, giving true.
	/// </summary>
	public static bool IsIntersect(Vector2 a1, Vector2 a2, Vector2 b1, Vector2 b2)
	{
		float d1 = Cross(b2 - b1, a1 - b1);
		float d2 = Cross(b2 - b1, a2 - b1);
		float d3 = Cross(a2 - a1, b1 - a1);
		float d4 = Cross(a2 - a1, b2 - a1);

		if (((d1 > 0 && d2 < 0) || (d1 < 0 && d2 > 0)) && ((d3 > 0 && d4 < 0) || (d3 < 0 && d4 > 0)))
			return true;

		return (d1 == 0 && OnSegment(b1, b2, a1)) || (d2 == 0 && OnSegment(b1, b2, a2))
			|| (d3 == 0 && OnSegment(a1, a2, b1)) || (d4 == 0 && OnSegment(a1, a2, b2));
	}

	private static float Cross(Vector2 a, Vector2 b)
	{
		return a.x * b.y - a.y * b.x;
	}

	/// <summary>
	/// Only checks the bounding box of p and q; IsIntersect calls it after a zero cross product has
	/// put r on the line through them.
	/// </summary>
	private static bool OnSegment(Vector2 p, Vector2 q, Vector2 r)
	{
		return Mathf.Min(p.x, q.x) <= r.x && r.x <= Mathf.Max(p.x, q.x) && Mathf.Min(p.y, q.y) <= r.y && r.y <= Mathf.Max(p.y, q.y);
	}

	public static bool PtInRect(Vector2 point, Rect rect)
	{
		return point.x >= rect.xMin && point.x <= rect.xMax && point.y >= rect.yMin && point.y <= rect.yMax;
	}

	/// <summary>
	/// Degrees of the direction in the XY plane, counter-clockwise from +x, from −180 to 180, with
	/// z ignored; (0,0) to (0,1) gives 90.
	/// </summary>
	public static float GetAngle(Vector3 from, Vector3 to)
	{
		return Mathf.Atan2(to.y - from.y, to.x - from.x) * Mathf.Rad2Deg;
	}

	public static Vector3 GetBarycentricPos(Vector3 from, Vector3 to)
	{
		return (from + to) * 0.5f;
	}

	/// <summary>
	/// Flag 0 with index 3 becomes 8. C# masks the shift count to five bits, so index 32 acts as 0,
	/// and index 31 sets the sign bit.
	/// </summary>
	public static void OnFlag(ref int flag, int index)
	{
		flag |= 1 << index;
	}

	public static bool IsFlag(int flag, int index)
	{
		return (flag & (1 << index)) != 0;
	}
	#endregion

	#region Game
	/// <summary>
	/// True if today's entry, by local weekday, shares any bit with flag, so a combined flag passes
	/// when any of its parts is open.
	/// </summary>
	public static bool DAY_DUNGEON_FLAG2Bool(NobDefine.DAY_DUNGEON_FLAG flag)
	{
		NobDefine.DAY_DUNGEON_FLAG today = m_dayDungeonSchedule[(int)DateTime.Now.DayOfWeek];
		return (today & flag) != 0;
	}

	/// <summary>
	/// Under 60 seconds both outputs are zero. Otherwise step = 1 + whole 15-second periods past
	/// 60, capped at 6, and rate = step × 0.2: 60 gives 1 and 0.2, 75 gives 2 and 0.4, 135 or more
	/// gives 6 and 1.2.
	/// </summary>
	public static void GetPvpAttackRateByTime(float playTime, ref int step, ref float rate)
	{
		if (playTime < PVP_TIME_OVER_START)
		{
			step = 0;
			rate = 0f;
			return;
		}

		step = Mathf.Min(PVP_TIME_OVER_MAX_STEP, 1 + (int)((playTime - PVP_TIME_OVER_START) / PVP_TIME_OVER_STEP_TIME));
		rate = step * PVP_TIME_OVER_STEP_RATE;
	}

	/// <summary>
	/// True when the player's Ruby currency is at least the slot extension price.
	/// </summary>
	public static bool IsSlotExtendAble()
	{
		return Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.Ruby) >= (ulong)NobDefine.Constant.Extend_Slot_Price;
	}

	/// <summary>
	/// Sums attack, defence and HP, each base plus added, over deck positions FRONT up to DECK_MAX,
	/// skipping any position whose character lookup gives null. The float total is truncated, so
	/// 1200.9 becomes 1200.
	/// </summary>
	public static int GetGarmunDeckStat(NobDefine.DECK_NUM deckNum)
	{
		PlayerData playerData = Singleton<WorldData>.Instance.m_playerData;
		float power = 0f;
		for (NobDefine.DECK_POS pos = NobDefine.DECK_POS.FRONT; pos < NobDefine.DECK_POS.DECK_MAX; pos++)
		{
			CharData charData = playerData.GetCharByDataIndex(playerData.GetDeckCharacter(deckNum, pos));
			if (charData == null)
				continue;

			Dictionary<NobDefine.CHAR_STAT_TYPE, float> baseStat = charData.GetBaseStat();
			Dictionary<NobDefine.CHAR_STAT_TYPE, float> addStat = charData.GetAddStat(baseStat);
			power += GetStat(baseStat, addStat, NobDefine.CHAR_STAT_TYPE.Attack);
			power += GetStat(baseStat, addStat, NobDefine.CHAR_STAT_TYPE.Defence);
			power += GetStat(baseStat, addStat, NobDefine.CHAR_STAT_TYPE.HealthPoint);
		}
		return (int)power;
	}

	/// <summary>
	/// A stat missing from either dictionary adds zero.
	/// </summary>
	private static float GetStat(Dictionary<NobDefine.CHAR_STAT_TYPE, float> baseStat, Dictionary<NobDefine.CHAR_STAT_TYPE, float> addStat, NobDefine.CHAR_STAT_TYPE type)
	{
		float value = 0f;
		float stat;
		if (baseStat.TryGetValue(type, out stat))
			value += stat;
		if (addStat.TryGetValue(type, out stat))
			value += stat;
		return value;
	}

	/// <summary>
	/// Scans the character table and returns the first entry matching both group and grade (the
	/// value field), or null.
	/// </summary>
	public static NobTableData.CharTableData GetCharDataByGroupIndex(int groupIndex, int grade)
	{
		foreach (KeyValuePair<int, NobTableData.CharTableData> pair in Singleton<WorldData>.Instance.m_tableLoader.CharDataDic)
		{
			if (pair.Value.groupIndex == groupIndex && pair.Value.value == grade)
				return pair.Value;
		}
		return null;
	}

	/// <summary>
	/// A character's stat at max level is base + per-level gain × (maxLv − 1): atk 100, addAtk 5
	/// and maxLv 30 give 245. The largest over the grade is returned, or 1 when nothing comes out
	/// above zero, as with no matching grade or a stat other than these three.
	/// </summary>
	public static float GetCharacterMaxStat(NobDefine.CHAR_STAT_TYPE statType, int grade)
	{
		float maxStat = 0f;
		foreach (KeyValuePair<int, NobTableData.CharTableData> pair in Singleton<WorldData>.Instance.m_tableLoader.CharDataDic)
		{
			NobTableData.CharTableData data = pair.Value;
			if (data.value != grade)
				continue;

			float stat = 0f;
			switch (statType)
			{
				case NobDefine.CHAR_STAT_TYPE.Attack:
					stat = data.atk + data.addAtk * (data.maxLv - 1);
					break;
				case NobDefine.CHAR_STAT_TYPE.Defence:
					stat = data.def + data.addDef * (data.maxLv - 1);
					break;
				case NobDefine.CHAR_STAT_TYPE.HealthPoint:
					stat = data.maxHp + data.addHp * (data.maxLv - 1);
					break;
			}
			maxStat = Mathf.Max(maxStat, stat);
		}
		return maxStat > 0f ? maxStat : 1f;
	}

	public static string GetCharacterCapaIconName(NobTableData.CharTableData data)
	{
		return GetCharacterCapaIconName(data.subType);
	}

	/// <summary>
	/// Sub type 3 gives the sprite name "icon_capa_3".
	/// </summary>
	public static string GetCharacterCapaIconName(NobDefine.CHAR_SUB_TYPE subType)
	{
		return CombineString("icon_capa_", ((int)subType).ToString());
	}

	public static Color GetCharacterCapaBackgroundColor(NobTableData.CharTableData data)
	{
		return GetCharacterCapaBackgroundColor(data.mainType);
	}

	/// <summary>
	/// OFFENSE is red, DEFENSE blue, and every other main type green.
	/// </summary>
	public static Color GetCharacterCapaBackgroundColor(NobDefine.CHAR_TYPE mainType)
	{
		switch (mainType)
		{
			case NobDefine.CHAR_TYPE.OFFENSE:
				return new Color(0.85f, 0.25f, 0.25f);
			case NobDefine.CHAR_TYPE.DEFENSE:
				return new Color(0.25f, 0.45f, 0.85f);
			default:
				return new Color(0.3f, 0.75f, 0.35f);
		}
	}

	public static string GetCharacterCapaToName(NobTableData.CharTableData data)
	{
		return LanguageManager.GetText(CombineString("CharSubType.", ((int)data.subType).ToString()));
	}

	public static Color GetColorCharGrade(NobTableData.CharTableData data)
	{
		return GetGradeColor(data.value);
	}

	public static Color GetFierceBattleTitleColor(int titleIndex)
	{
		return GetGradeColor(titleIndex);
	}

	/// <summary>
	/// Grades 1 to 6 give grey, green, blue, purple, orange and red; any other value gives white.
	/// </summary>
	private static Color GetGradeColor(int grade)
	{
		switch (grade)
		{
			case 1: return new Color(0.7f, 0.7f, 0.7f);
			case 2: return new Color(0.35f, 0.8f, 0.35f);
			case 3: return new Color(0.3f, 0.55f, 0.95f);
			case 4: return new Color(0.7f, 0.35f, 0.9f);
			case 5: return new Color(1f, 0.6f, 0.1f);
			case 6: return new Color(1f, 0.25f, 0.25f);
			default: return Color.white;
		}
	}

	/// <summary>
	/// A rank of zero or below gives None before the score is checked. Otherwise the first league
	/// row whose inclusive minScore..maxScore holds the score supplies the grade through its
	/// tableIndex.
	/// </summary>
	public static NobDefine.PVP_League_Grade GetPVPLeagueGrade(long score, int rank)
	{
		if (rank <= 0)
			return NobDefine.PVP_League_Grade.None;

		foreach (KeyValuePair<int, NobTableData.PVPLeagueInfoData> pair in Singleton<WorldData>.Instance.m_tableLoader.PVPLeagueInfoDic)
		{
			if (score >= pair.Value.minScore && score <= pair.Value.maxScore)
				return (NobDefine.PVP_League_Grade)pair.Value.tableIndex;
		}
		return NobDefine.PVP_League_Grade.None;
	}

	public static Color GetPVPRankLabelColor(NobDefine.PVP_League_Grade grade)
	{
		return GetGradeColor((int)grade);
	}

	public static string GetStatTitleName(NobDefine.CHAR_STAT_TYPE statType)
	{
		return LanguageManager.GetText(CombineString("Stat.", ((int)statType).ToString()));
	}

	/// <summary>
	/// Only these five types are flat; every other stat type is formatted as a percentage.
	/// </summary>
	public static bool IsPercentageStat(NobDefine.CHAR_STAT_TYPE statType)
	{
		switch (statType)
		{
			case NobDefine.CHAR_STAT_TYPE.None:
			case NobDefine.CHAR_STAT_TYPE.HealthPoint:
			case NobDefine.CHAR_STAT_TYPE.Attack:
			case NobDefine.CHAR_STAT_TYPE.Defence:
			case NobDefine.CHAR_STAT_TYPE.AttackRange:
				return false;
			default:
				return true;
		}
	}

	/// <summary>
	/// Each increase and decrease pair maps to the stat it changes, while DecreasePen stands alone;
	/// any unlisted condition gives None.
	/// </summary>
	public static NobDefine.CHAR_STAT_TYPE GetStatTypeByCondition(NobDefine.CHAR_CONDITION_TYPE conditionType)
	{
		switch (conditionType)
		{
			case NobDefine.CHAR_CONDITION_TYPE.IncreaseAtk:
			case NobDefine.CHAR_CONDITION_TYPE.DecreaseAtk:
				return NobDefine.CHAR_STAT_TYPE.Attack;
			case NobDefine.CHAR_CONDITION_TYPE.IncreaseDef:
			case NobDefine.CHAR_CONDITION_TYPE.DecreaseDef:
				return NobDefine.CHAR_STAT_TYPE.Defence;
			case NobDefine.CHAR_CONDITION_TYPE.IncreaseHit:
			case NobDefine.CHAR_CONDITION_TYPE.DecreaseHit:
				return NobDefine.CHAR_STAT_TYPE.Hit;
			case NobDefine.CHAR_CONDITION_TYPE.IncreaseDod:
			case NobDefine.CHAR_CONDITION_TYPE.DecreaseDod:
				return NobDefine.CHAR_STAT_TYPE.Dodge;
			case NobDefine.CHAR_CONDITION_TYPE.IncreaseCri:
			case NobDefine.CHAR_CONDITION_TYPE.DecreaseCri:
				return NobDefine.CHAR_STAT_TYPE.Critical;
			case NobDefine.CHAR_CONDITION_TYPE.IncreaseCriDamage:
			case NobDefine.CHAR_CONDITION_TYPE.DecreaseCriDamage:
				return NobDefine.CHAR_STAT_TYPE.IncreaseCriticalDamage;
			case NobDefine.CHAR_CONDITION_TYPE.IncreaseAsp:
			case NobDefine.CHAR_CONDITION_TYPE.DecreaseAsp:
				return NobDefine.CHAR_STAT_TYPE.AttackSpeed;
			case NobDefine.CHAR_CONDITION_TYPE.IncreaseMoveSpeed:
			case NobDefine.CHAR_CONDITION_TYPE.DecreaseMoveSpeed:
				return NobDefine.CHAR_STAT_TYPE.MoveSpeed;
			case NobDefine.CHAR_CONDITION_TYPE.DecreasePen:
				return NobDefine.CHAR_STAT_TYPE.Penetarte;
			case NobDefine.CHAR_CONDITION_TYPE.IncreaseSkillDamage:
			case NobDefine.CHAR_CONDITION_TYPE.DecreaseSkillDamage:
				return NobDefine.CHAR_STAT_TYPE.IncreaseSkillDamage;
			case NobDefine.CHAR_CONDITION_TYPE.DecreaseCoolTime:
			case NobDefine.CHAR_CONDITION_TYPE.IncreaseCoolTime:
				return NobDefine.CHAR_STAT_TYPE.CoolTimeRate;
			default:
				return NobDefine.CHAR_STAT_TYPE.None;
		}
	}

	/// <summary>
	/// Only IgnoreDef maps: to ImmunIgnoreDef, or to itself when isIgnoreImmun is set. Every other
	/// condition gives None.
	/// </summary>
	public static NobDefine.CHAR_CONDITION_TYPE GetImmunConditionType(NobDefine.CHAR_CONDITION_TYPE conditionType, bool isIgnoreImmun = false)
	{
		switch (conditionType)
		{
			case NobDefine.CHAR_CONDITION_TYPE.IgnoreDef:
				return isIgnoreImmun ? NobDefine.CHAR_CONDITION_TYPE.IgnoreDef : NobDefine.CHAR_CONDITION_TYPE.ImmunIgnoreDef;
			default:
				return NobDefine.CHAR_CONDITION_TYPE.None;
		}
	}

	/// <summary>
	/// The six equipment types share the Item inventory, sub equipment goes to SubItem, and other
	/// types give None.
	/// </summary>
	public static NobDefine.INVENTORY_TYPE ItemType2InventoryType(NobDefine.ITEM_TYPE itemType)
	{
		switch (itemType)
		{
			case NobDefine.ITEM_TYPE.Item_Equip1:
			case NobDefine.ITEM_TYPE.Item_Equip2:
			case NobDefine.ITEM_TYPE.Item_Equip3:
			case NobDefine.ITEM_TYPE.Item_Equip4:
			case NobDefine.ITEM_TYPE.Item_Equip5:
			case NobDefine.ITEM_TYPE.Item_Equip6:
				return NobDefine.INVENTORY_TYPE.Item;
			case NobDefine.ITEM_TYPE.Item_SubEquipItem:
				return NobDefine.INVENTORY_TYPE.SubItem;
			default:
				return NobDefine.INVENTORY_TYPE.None;
		}
	}

	/// <summary>
	/// Returns the icon of the first item row of that type, or an empty string when there is none.
	/// </summary>
	public static string GetItemIconByItemType(NobDefine.ITEM_TYPE itemType)
	{
		foreach (KeyValuePair<int, NobTableData.ItemTableData> pair in Singleton<WorldData>.Instance.m_tableLoader.ItemDataDic)
		{
			if (pair.Value.type == itemType)
				return pair.Value.iconName;
		}
		return string.Empty;
	}

	/// <summary>
	/// Returns null, not an empty string, when the data is missing or has no stat.
	/// </summary>
	public static string GetTableOptionString(NobTableData.ItemTableData tableData)
	{
		if (tableData == null || tableData.statType == NobDefine.CHAR_STAT_TYPE.None)
			return null;

		return GetStatValueString(tableData.statType, tableData.statValue);
	}

	/// <summary>
	/// With optionIndex 0 or above, formats only that option, or returns empty when the index is
	/// out of range or the option is null. With −1, formats every non-null option, one per line.
	/// </summary>
	public static string GetMakeStringBloodStone(ItemData itemData, int optionIndex = -1)
	{
		if (itemData == null)
			return string.Empty;

		if (optionIndex >= 0)
		{
			if (optionIndex >= itemData.optionList.Count || itemData.optionList[optionIndex] == null)
				return string.Empty;
			return GetStatValueString(itemData.optionList[optionIndex].statType, itemData.optionList[optionIndex].statValue);
		}

		StringBuilder sb = new StringBuilder();
		for (int i = 0; i < itemData.optionList.Count; i++)
		{
			if (itemData.optionList[i] == null)
				continue;
			if (sb.Length > 0)
				sb.Append('\n');
			sb.Append(GetStatValueString(itemData.optionList[i].statType, itemData.optionList[i].statValue));
		}
		return sb.ToString();
	}

	/// <summary>
	/// Percentage stats are stored as fractions, so 0.125 gives "&lt;title&gt; +12.5%"; flat stats
	/// give grouped whole numbers, so 1500 gives "&lt;title&gt; +1,500".
	/// </summary>
	private static string GetStatValueString(NobDefine.CHAR_STAT_TYPE statType, float value)
	{
		if (IsPercentageStat(statType))
			return CombineString(GetStatTitleName(statType), " +", FloatToStrN1(value * 100f), "%");
		return CombineString(GetStatTitleName(statType), " +", NumToCommaStr(value));
	}

	public static string GetMailTypeTitle(NobDefine.PRESENT_CATEGORY mailType)
	{
		return LanguageManager.GetText(CombineString("MailType.", ((int)mailType).ToString()));
	}

	/// <summary>
	/// Goods split by item type: Point_Social gives FriendPoint; anything else, including an index
	/// with no table row, gives GoodsPoint.
	/// </summary>
	public static NobDefine.PRESENT_TYPE GetPostTypeTitle(NobDefine.ITEM_CATEGORY category, int tableIndex)
	{
		switch (category)
		{
			case NobDefine.ITEM_CATEGORY.Stamina:
				return NobDefine.PRESENT_TYPE.ActionPoint;
			case NobDefine.ITEM_CATEGORY.BuffItem:
				return NobDefine.PRESENT_TYPE.BuffItem;
			case NobDefine.ITEM_CATEGORY.Goods:
				NobTableData.ItemTableData itemData = Singleton<WorldData>.Instance.m_tableLoader.GetItemData(tableIndex);
				if (itemData != null && itemData.type == NobDefine.ITEM_TYPE.Point_Social)
					return NobDefine.PRESENT_TYPE.FriendPoint;
				return NobDefine.PRESENT_TYPE.GoodsPoint;
			default:
				return NobDefine.PRESENT_TYPE.Item;
		}
	}

	public static void CafeLinkHelp(CAFELINK_CATEGORY category, CAFELINK_DETAIL_CATEGORY detail)
	{
		CafeLinkHelp((int)category, (int)detail);
	}

	/// <summary>
	/// Category 2 and detail 5 open "&lt;CDN base&gt;help/2/5.html" in the webview singleton.
	/// </summary>
	public static void CafeLinkHelp(int category, int detail)
	{
		Singleton<WebviewController>.Instance.Show(CombineString(GetURLFromTargetServer.CDN(), "help/", category.ToString(), "/", detail.ToString(), ".html"));
	}

	/// <summary>
	/// A null list logs nothing.
	/// </summary>
	public static void LogListPurchase(List<noblesse.Packet.PurchaseList.Ack.InfoGoods> purchaseList)
	{
		if (purchaseList == null)
			return;

		for (int i = 0; i < purchaseList.Count; i++)
		{
			noblesse.Packet.PurchaseList.Ack.InfoGoods goods = purchaseList[i];
			Debuger.Log(CombineString("purchase[", i.ToString(), "] : ", goods.goods_idx.ToString(), " ", goods.goods_type.ToString(), " ", goods.goods_name));
		}
	}
	#endregion

	#region UI
	/// <summary>
	/// This writes parameters[0], so the named method on target must take a parameter; param is set
	/// as its value.
	/// </summary>
	public static void AddButtonDelegate(List<EventDelegate> onClick, GameObject param, MonoBehaviour target, string methodName)
	{
		EventDelegate.Parameter parameter = new EventDelegate.Parameter();
		parameter.obj = param;

		EventDelegate eventDelegate = new EventDelegate(target, methodName);
		eventDelegate.parameters[0] = parameter;
		EventDelegate.Add(onClick, eventDelegate);
	}

	/// <summary>
	/// Names the clone prefix plus index, so "slot_" and 3 give "slot_3". Setting transform.parent
	/// keeps world position and scale, so local position and scale are reset afterwards, and
	/// rotation stays as cloned.
	/// </summary>
	public static T LoadSlotItem<T>(int index, Transform parent, GameObject prefab, string namePrefix) where T : Component
	{
		GameObject obj = UnityEngine.Object.Instantiate(prefab) as GameObject;
		obj.name = CombineString(namePrefix, index.ToString());
		obj.transform.parent = parent;
		obj.transform.localPosition = Vector3.zero;
		obj.transform.localScale = Vector3.one;
		obj.SetActive(true);
		return obj.GetComponent<T>();
	}

	/// <summary>
	/// Searches inactive children too and skips particle systems that have no Renderer.
	/// </summary>
	public static void SetParticleShadowOff(GameObject obj)
	{
		ParticleSystem[] particles = obj.GetComponentsInChildren<ParticleSystem>(true);
		for (int i = 0; i < particles.Length; i++)
		{
			Renderer renderer = particles[i].GetComponent<Renderer>();
			if (renderer == null)
				continue;
			renderer.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
			renderer.receiveShadows = false;
		}
	}
	#endregion
}
