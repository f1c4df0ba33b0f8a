/*
 * Keeps the player's options as one int per Group value in a dictionary, persisted in
 * BetterPlayerPrefs under "Option_" plus the enum name. Init loads every key with its default,
 * writes them all back so each key exists, then applies graphics quality, frame rate, sound and
 * push settings. SetValue only changes the dictionary, so SaveData and ApplyAll must follow for a
 * change to persist and take effect. UpdateResolution is static and reads the saved quality
 * straight from prefs, so it works without the loaded dictionary, as the intro scene uses it.
 */
using System.Collections.Generic;
using UnityEngine;
using NobDefine;

public class OptionManager : Singleton<OptionManager>
{
	/// <summary>
	/// Captured once, when the class is first used, as the full-size base that every quality scale
	/// multiplies.
	/// </summary>
	public static int OriginScreenWidth = Screen.width;
    public static int OriginScreenHeight = Screen.height;

	public enum Group
    {
		/// <summary>
		/// The load and save loops cover every enum value, none and max included, so each gets its
		/// own stored key.
		/// </summary>
		none = 0,//none만 앞에 선언해 줄 것.
        GraphicQuality,//렌더 3단계（高 중 低）,
        FrameRate, //プレイ 30FPS / 45p/s / 最高FPS
        //battle BossEvent = off / on
        ShowSkillEvent,//off / on
        ShowEffect, //off / on
        AutoTurnOffDisplay,//off / on
        //chat 숨기기 off / on
        Hud,//off / on=false / true
        // sound
        Sound_BGM,// off / on
        Sound_Se,  // off / on
        // push
        // 푸시 수신 여부 OFF / ON
        push_sdk_night, // off / on
        push_sdk_day,// off / on
        push_local_ap_story, // off / on
        push_local_ap_pvp, // off / on
        push_local_secret, // off / on
        push_local_raid, // off / on
        push_local_guild, // off / on
        BossEffect,
        max,//!!!max는 마지막에 둘것!!!
    }

    /// <summary>
    /// Stored values 0, 1 and 2 map to high, mid and low.
    /// </summary>
    private enum FrameRate
    {
        high,
        mid,
        low,
    }

    public enum GraphicQuality
    {
        high,
        mid,
        low,
    }

    Dictionary<Group, int> m_dic;

    static readonly string m_prefix = "Option_";

    public override void Init()
    {
        base.Init();

        LoadData();
        SaveData();
        ApplyAll();
    }

    void LoadData()
    {
        m_dic = new Dictionary<Group, int>();
        foreach (Group item in System.Enum.GetValues(typeof(Group)))
        {
            // Graphics quality and frame rate default to 0, meaning high, and the display auto-off
            // toggle to 0, meaning off; every other option defaults to 1, meaning on.
            int def = 1;
            switch (item)
            {
                case Group.GraphicQuality:
                case Group.FrameRate:
                case Group.AutoTurnOffDisplay:
                    {
                        def = 0;
                        break;
                    }
            }

            m_dic.Add(item, BetterPlayerPrefs.GetInt(m_prefix + item.ToString(), def));
        }
        Debuger.FixMe("푸시 수신 여부 로드");
    }

    public void SaveData()
    {
        foreach (Group item in System.Enum.GetValues(typeof(Group)))
        {
            BetterPlayerPrefs.SetInt(m_prefix + item.ToString(), m_dic[item]);
        }
        bool day = GetInt2Bool(m_dic[Group.push_sdk_day]);
        bool night = GetInt2Bool(m_dic[Group.push_sdk_night]);
        Debuger.FixMe("푸시 수신 변경 사항 저장");
    }

    public void SetValue(Group target, int val)
    {
        m_dic[target] = val;
    }

    /// <summary>
    /// Asking for int returns the stored number unchanged; toggle options are converted to bool, so
    /// Sound_BGM stored as 0 gives false; none and max only log and return the converted default of
    /// T.
    /// </summary>
    public T GetValue<T>(Group target)
    {
        var type = typeof(int);
        if (typeof(T).Equals(type))
        {
            return (T)System.Convert.ChangeType(m_dic[target], typeof(T));
        }

        object temp = default(T);

        switch (target)
        {
            
            case Group.GraphicQuality:
            case Group.FrameRate:
                {
                    temp = (T)(object)m_dic[target];
                    break;
                }
            case Group.ShowSkillEvent:
            case Group.ShowEffect:
            case Group.AutoTurnOffDisplay:
            case Group.Hud:
            case Group.Sound_BGM:
            case Group.Sound_Se:
            case Group.push_sdk_night:
            case Group.push_sdk_day:
            case Group.push_local_ap_story:
            case Group.push_local_ap_pvp:
            case Group.push_local_secret:
            case Group.push_local_raid:
            case Group.push_local_guild:
			case Group.BossEffect:
                {
                    temp = GetInt2Bool(m_dic[target]);
                    break;
                }

            default:
                {
                    Debuger.Log("GetValue<" + typeof(T) + "> undefined target : " + target);
                    break;
                }
        }
        return (T)System.Convert.ChangeType(temp, typeof(T));
    }

    bool GetInt2Bool(int val)
    {
        return val != 0;
    }

    int GetBool2Int(bool b)
    {
        return b ? 1 : 0;
    }

    public void ApplyAll()
    {
        ApplyGraphicQuality();
        ApplyFrameRate();
        ApplySound();
        ApplyPush();
    }

    void ApplyGraphicQuality()
    {
        GraphicQuality val = (GraphicQuality)m_dic[Group.GraphicQuality];
        if (null != DungeonManager.Instance)
        {
            DungeonManager.Instance.SetGraphicQuality(val);
        }
        UpdateResolution();
    }

    public static bool UpdateResolution()
    {
        // This key is the same one LoadData builds from the prefix and Group.GraphicQuality, and 0
        // means high.
        GraphicQuality val = (GraphicQuality)BetterPlayerPrefs.GetInt("Option_GraphicQuality", 0);
        float rate = GetResolutionRate(val);

        // A 1920x1080 base at low scales by 0.5 to 960x540, and high or mid scale by 0.75 to
        // 1440x810.
        int w = (int)(OriginScreenWidth * rate);
        int h = (int)(OriginScreenHeight * rate);

        // Fullscreen resolution is set and true returned only when the current size differs from
        // the target.
        if (!Screen.width.Equals(w) || !Screen.height.Equals(h))
        {
            int resW = (int)(OriginScreenWidth * rate);
            int resH = (int)(OriginScreenHeight * rate);

            Screen.SetResolution(resW, resH, true);
            return true;
        }

        return false;
    }

    public static float GetResolutionRate(GraphicQuality quality)
    {
        // Any stored value outside the three qualities keeps the full scale of 1.
        float rate = 1f;
        switch (quality)
        {
            case GraphicQuality.high:
                {
                    rate = 3f / 4f;
                    break;
                }

            case GraphicQuality.mid:
                {
                    rate = 3f / 4f;
                    break;
                }

            case GraphicQuality.low:
                {
                    rate = 1f / 2f;
                    break;
                }
        }

        return rate;
    }

    /// <summary>
    /// High uncaps the frame rate with -1 and relies on vSync; mid and low turn vSync off and cap
    /// at 45 and 30.
    /// </summary>
    void ApplyFrameRate()
    {
        int frameRate = -1;
        switch ((FrameRate)m_dic[Group.FrameRate])
        {
            case FrameRate.high:
                {
                    frameRate = -1;
                    QualitySettings.vSyncCount = 1;
                    break;
                }

            case FrameRate.mid:
                {
                    frameRate = 45;
                    QualitySettings.vSyncCount = 0;
                    break;
                }

            case FrameRate.low:
                {
                    frameRate = 30;
                    QualitySettings.vSyncCount = 0;
                    break;
                }
        }
        Application.targetFrameRate = frameRate;

    }

    void ApplySound()
    {
        // The BGM toggle is skipped until SoundManager reports it is initialized.
        if (SoundManager.isInit)
        {
            SoundManager.Instance.toggleBgm();
        }
    }

    /// <summary>
    /// Only story and PvP stamina pushes are scheduled or cancelled here; the other push options
    /// are stored but not applied in this method.
    /// </summary>
    void ApplyPush()
    {
        if (GetValue<bool>(Group.push_local_ap_story) == false)
        {
            LocalPushShooter.CancelPush(ITEM_TYPE.Stamina_Story);
        }
        else
        {
            LocalPushShooter.ShootEnergy(ITEM_TYPE.Stamina_Story);
        }

        if (GetValue<bool>(Group.push_local_ap_pvp) == false)
        {
            LocalPushShooter.CancelPush(ITEM_TYPE.Stamina_PVP);
        }
        else
        {
            LocalPushShooter.ShootEnergy(ITEM_TYPE.Stamina_PVP);
        }
    }
}
