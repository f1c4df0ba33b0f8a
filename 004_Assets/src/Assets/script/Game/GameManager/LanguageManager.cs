/*
 * Provides localized UI text by key from one shared static table, loaded on first use. Init builds
 * per-language default tables, then selecting a language copies that language's entries into the
 * live table m_dic. AddValue and GetText each call Init the first time either is used, so callers
 * need no explicit setup. After that, AddValue can add or overwrite entries, and GetText reads
 * from the live table.
 */
using UnityEngine;
using System.Collections.Generic;

public class LanguageManager
{
    /// <summary>
    /// Languages that can be selected. Their integer values are what Init reads back from the
    /// stored "locale" preference.
    /// </summary>
    public enum LANGUAGE
    {
        ko = 0,
        sub=1,
    }

    /// <summary>
    /// Live lookup table read by GetText. Switching language merges into it and never clears it, so
    /// keys missing from the new language keep their earlier values.
    /// </summary>
    static Dictionary<string, string> m_dic = new Dictionary<string, string>();
    private static LANGUAGE m_currentLanguage = LANGUAGE.ko;

    /// <summary>
    /// Built-in strings per language, filled only by SetDefaultData. It stays null until Init runs,
    /// so setting CurrentLanguage before then throws.
    /// </summary>
    private static Dictionary<LANGUAGE, Dictionary<string, string>> m_defaultDic;
    public static LANGUAGE CurrentLanguage
    {
        get{return m_currentLanguage;}
        // Copies every entry of the chosen language's defaults into m_dic through AddValue,
        // overwriting matching keys. For example, selecting sub adds nothing, because
        // SetDefaultData fills only the ko table.
        set{
            m_currentLanguage = value;
            // A value cast from an int with no matching enum member has no entry here, so the
            // indexer throws KeyNotFoundException.
            Dictionary<string, string> dic = m_defaultDic[value];
            foreach (var pair in dic)
            {
                AddValue(pair.Key, pair.Value);
            }
        }
    }

    /// <summary>
    /// Guards the lazy Init calls in AddValue and GetText.
    /// </summary>
    static bool isInit = false;

	public static void Init()
	{
		// The flag is set before the defaults are loaded. The CurrentLanguage setter below calls
		// AddValue, which would otherwise call Init again and recurse.
		isInit = true;
		SetDefaultData();
		// Restores the language from the int stored under "locale", falling back to ko. Assigning
		// through the property also fills m_dic.
		CurrentLanguage = (LANGUAGE)BetterPlayerPrefs.GetInt("locale",(int)LANGUAGE.ko);
	}

    /// <summary>
    /// Recreates m_defaultDic on every Init call, so running Init again does not hit duplicate-key
    /// errors from Dictionary.Add.
    /// </summary>
    static void SetDefaultData()
	{
		m_defaultDic = new Dictionary<LANGUAGE, Dictionary<string, string>>();
		m_defaultDic.Add(LANGUAGE.ko, new Dictionary<string, string>());
		m_defaultDic.Add(LANGUAGE.sub, new Dictionary<string, string>());
		// Each entry pairs a "DefaultLocal_N" key with an empty second argument and a text in the
		// third. Some texts hold composite-format placeholders such as {0} or {1:yyyy-MM-dd H:mm},
		// and GetText returns these unformatted.
		AddDefaultDic("DefaultLocal_0", string.Empty, "网络错误");
		AddDefaultDic("DefaultLocal_1", string.Empty, "网络不稳定。\n是否重试？");
		AddDefaultDic("DefaultLocal_2", string.Empty, "好的");
		AddDefaultDic("DefaultLocal_3", string.Empty, "不用了");
		AddDefaultDic("DefaultLocal_4", string.Empty, "该账号在其他地方登陆，请重新登陆。");
		AddDefaultDic("DefaultLocal_5", string.Empty, "\n是否重试？");
		AddDefaultDic("DefaultLocal_6", string.Empty, "重试");
		AddDefaultDic("DefaultLocal_7", string.Empty, "结束");  
		AddDefaultDic("DefaultLocal_8", string.Empty, "在游客登录状态下删除游戏或更换设备时，将不会保存游戏数据。是否继续？");
		AddDefaultDic("DefaultLocal_9", string.Empty, "登录服务器线路拥挤。请再次尝试。");
		AddDefaultDic("DefaultLocal_10", string.Empty, "请检查网络状态后重试。");
		AddDefaultDic("DefaultLocal_11", string.Empty, "通知");
		AddDefaultDic("DefaultLocal_12", string.Empty, "登录错误：请咨询客服中心。（code 109）");
		AddDefaultDic("DefaultLocal_13", string.Empty, "如要通过SNS账号登录，必须开放使用权限。（code121）");
		AddDefaultDic("DefaultLocal_14", string.Empty, "登录错误：请咨询客服中心。（code 110）");
		AddDefaultDic("DefaultLocal_15", string.Empty, "由于中途取消操作，\n未能完成账号关联。\n（code：{0}）");
		AddDefaultDic("DefaultLocal_16", string.Empty, "如要通过SNS账号登录，必须开放使用权限。（code900）");
		AddDefaultDic("DefaultLocal_17", string.Empty, "登录服务器线路拥挤。请再次尝试。\n（code：{0}）");
		AddDefaultDic("DefaultLocal_18", string.Empty, "P+登录错误：请咨询客服中心。");
		AddDefaultDic("DefaultLocal_19", string.Empty, "要使用Google登录，必须开通通讯录使用权限。是否前往设置窗口？");
		AddDefaultDic("DefaultLocal_20", string.Empty, "好的");
		AddDefaultDic("DefaultLocal_21", string.Empty, "不用了");
		AddDefaultDic("DefaultLocal_22", string.Empty, "已更新最新版本。请在应用中心下载并安装更新。\n当前版本：{0}\n最新版本：{1}");
		AddDefaultDic("DefaultLocal_23", string.Empty, "\n如未显示“更新”按钮，请在AppStore界面右下方的“更新”栏中查看。");
		AddDefaultDic("DefaultLocal_24", string.Empty, "进行更新，结束游戏。");
		AddDefaultDic("DefaultLocal_25", string.Empty, "{0:yyyy-MM-dd H:mm}至{1:yyyy-MM-dd H:mm}为服务器维护时间。\n请参考社区公告。");
		AddDefaultDic("DefaultLocal_26", string.Empty, "维护时间到，游戏结束。");
		AddDefaultDic("DefaultLocal_27", string.Empty, "游戏服务器已更新。\n请前往AppStore下载更新。");
		AddDefaultDic("DefaultLocal_28", string.Empty, "该账号限制个人使用。请咨询客服中心。\n客服中心");
		AddDefaultDic("DefaultLocal_29", string.Empty, "\n使用限制期：{0:yyyy-MM-dd H:mm}截止");
		AddDefaultDic("DefaultLocal_30", string.Empty, "游戏使用限制说明");
		AddDefaultDic("DefaultLocal_31", string.Empty, "该账号无法使用。请咨询客服中心。账号ID:{0}");
		AddDefaultDic("DefaultLocal_32", string.Empty, "找不到该玩家。");
		AddDefaultDic("DefaultLocal_33", string.Empty, "该账号正在退出游戏。\n预计退出时间为：{0:yyyy-MM-dd H:mm}。\n是否撤销退出？\n点击确认按钮撤销退出，点击取消按钮结束游戏。");
		AddDefaultDic("DefaultLocal_34", string.Empty, "确定");
		AddDefaultDic("DefaultLocal_35", string.Empty, "取消");
		AddDefaultDic("DefaultLocal_36", string.Empty, "已撤销退出。请重新登录游戏。");
		AddDefaultDic("DefaultLocal_37", string.Empty, "请输入昵称。.");
		AddDefaultDic("DefaultLocal_38", string.Empty, "昵称中不能包含空格。");
		AddDefaultDic("DefaultLocal_39", string.Empty, "无法使用特殊符号。");
		AddDefaultDic("DefaultLocal_40", string.Empty, "昵称长度为2~8个字符。");
		AddDefaultDic("DefaultLocal_41", string.Empty, "包含禁用语。");
		AddDefaultDic("DefaultLocal_42", string.Empty, "该角色名已被使用。");
		AddDefaultDic("DefaultLocal_43", string.Empty, "正在加载游戏数据。");
		AddDefaultDic("DefaultLocal_44", string.Empty, "进入大贵族。");
		AddDefaultDic("DefaultLocal_45", string.Empty, "承诺相关说明窗口");
		AddDefaultDic("DefaultLocal_46", string.Empty, "请开通必要权限，以便正常设置及使用游戏。是否再次设置权限？\n*点击“不再询问”后，您仍可以在“设置>应用>NOBLEESE>储存空间及通话权限”后更改设置。");
		AddDefaultDic("DefaultLocal_47", string.Empty, "重新设置");
		AddDefaultDic("DefaultLocal_48", string.Empty, "游戏结束");
		AddDefaultDic("DefaultLocal_49", string.Empty, "要使用Google登录，必须开通通讯录使用权限。是否前往设置窗口？");
		AddDefaultDic("DefaultLocal_50", string.Empty, "好的");
		AddDefaultDic("DefaultLocal_51", string.Empty, "不用了");
		AddDefaultDic("DefaultLocal_52", string.Empty, "不同意条款将无法使用《大贵族》。");
		AddDefaultDic("DefaultLocal_53", string.Empty, "无法处理的服务器");
		AddDefaultDic("DefaultLocal_54", string.Empty, "进行更新，结束游戏。");
		AddDefaultDic("DefaultLocal_55", string.Empty, "正在进行以驱动游戏为目的的初始化。");
		AddDefaultDic("DefaultLocal_56", string.Empty, "服务器维护中。请参考社区公告。");
		AddDefaultDic("DefaultLocal_57", string.Empty, "已更新最新版本。请在应用中心下载并安装更新。");
		AddDefaultDic("DefaultLocal_58", string.Empty, "正在进行以驱动游戏为目的的初始化。");
		AddDefaultDic("DefaultLocal_59", string.Empty, "正在接收文件列表。");
		AddDefaultDic("DefaultLocal_60", string.Empty, "正在下载文件。");
		AddDefaultDic("DefaultLocal_61", string.Empty, "正在下载游戏所需资源。\n建议在Wi-fi环境下操作。");
		AddDefaultDic("DefaultLocal_62", string.Empty, "正在下载文件。");
		AddDefaultDic("DefaultLocal_63", string.Empty, "文件下载完毕。");
		AddDefaultDic("DefaultLocal_64", string.Empty, "开始游戏");
		AddDefaultDic("DefaultLocal_65", string.Empty, "储存空间不足。请在清理储存空间后再次尝试。");
		AddDefaultDic("DefaultLocal_66", string.Empty, "下载出错。是否重试？");
		AddDefaultDic("DefaultLocal_67", string.Empty, "为了获得流畅的游戏体验，NoblessewithNAVERWEBTOON\n需要您开放以下权限。");
		AddDefaultDic("DefaultLocal_68", string.Empty, "访问媒体文件（必须开放权限）");
		AddDefaultDic("DefaultLocal_69", string.Empty, "请开放该权限以便在终端内设置项目及储存数据。\n[c][ffc522]开放权限后，终端容量不足时可以通过外储存器设置游戏。[/c]");
		AddDefaultDic("DefaultLocal_70", string.Empty, "访问通话功能（必须开放权限）");
		AddDefaultDic("DefaultLocal_71", string.Empty, "请开放该权限以便创建及确认使用者账号。\n[c][ffc522]该权限将用于收集终端信息，提供活动奖励并应对玩家。[/c]");
		AddDefaultDic("DefaultLocal_72", string.Empty, "访问通讯录（可选开放权限）");
		AddDefaultDic("DefaultLocal_73", string.Empty, "请放心，该权限仅用于确认游戏账号，不会提取您的通讯录文件。\n[c][ffc522]如需使用Google登录，请开放通讯录权限以确认账号。[/c]");
		AddDefaultDic("DefaultLocal_74", string.Empty, "*选择“不再询问”后，可以在“设置>应用程序>NOBLEESE>储存空间及通话权限”中更改设置。");
		AddDefaultDic("DefaultLocal_75", string.Empty, "请输入昵称。");
		AddDefaultDic("DefaultLocal_76", string.Empty, "登录");
		AddDefaultDic("DefaultLocal_77", string.Empty, "点击画面登录");
		AddDefaultDic("DefaultLocal_78", string.Empty, "创建角色");
		AddDefaultDic("DefaultLocal_79", string.Empty, "无法获取补丁信息。请检查网络状态。");
		AddDefaultDic("DefaultLocal_80", string.Empty, "付款数据有误，已结束游戏。\n如果重新登录仍有类似问题，请重新设置游戏。抱歉给您带来不便。");
		AddDefaultDic("DefaultLocal_81", string.Empty, "确定要结束《大贵族》吗？");
    }

    /// <summary>
    /// Stores only the third argument, in the ko table, and ignores the en argument. Reusing a key
    /// within one SetDefaultData run would make Dictionary.Add throw ArgumentException.
    /// </summary>
    static void AddDefaultDic(string key, string en, string ko)
    {
        m_defaultDic[LANGUAGE.ko].Add(key, ko);
    }

	/// <summary>
	/// Inserts or replaces a single entry in the live table. The CurrentLanguage setter uses this
	/// path, and so can other callers.
	/// </summary>
	public static void AddValue(string key, string value)
	{
		if (!isInit)
		{
			Init();
		}

		// A null or empty key is logged and dropped, because Dictionary would throw on a null key.
		if (string.IsNullOrEmpty(key))
		{
			Debuger.LogError("ERROR key is empty");
			return;
		}

		// An existing key is overwritten, so a later call for the same key wins.
		if (m_dic.ContainsKey(key))
		{
			m_dic[key] = value;
		}
		else
		{
			m_dic.Add(key, value);
		}
	}

	/// <summary>
	/// Returns the live text for a key, calling Init first if needed, and never returns null for a
	/// non-empty key.
	/// </summary>
	public static string GetText(string key)
	{
		if (!isInit)
		{
			Init();
		}

		// A null or empty key is logged and yields an empty string instead of a lookup.
		if (string.IsNullOrEmpty(key))
		{
			Debuger.LogError("why?");
			return string.Empty;
		}

		if (m_dic.ContainsKey(key))
		{       
			return m_dic[key];
		}
		else
		{       
			// A missing key comes back combined with "**" on both sides through
			// Util.CombineString. For key "Title", the parts are "**", "Title" and "**", which
			// keeps untranslated keys visible on screen.
			string reString = Util.CombineString("**", key, "**");
			return reString;
		}
	}
}
