/*
 * Builds and fills the end-of-dungeon result window: the win or lose banner, the per-mode reward
 * panel, the character experience slots, the account experience gauge, the star animation and the
 * buttons that lead back to the lobby. Init must run first, because it finds every child widget,
 * creates the reward slots and registers one reward panel per DungeonMode. After that, a caller
 * uses Set or one of the mode-specific setters. Each of these calls SetDungeonRewardUI, which
 * picks the text keys, the button layout and the one visible panel. Show then starts the star and
 * reward-reveal coroutines, and the OnClick handlers pick a lobby reservation type and call
 * GoToMain.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

using UnityEngine;

using noblesse;
using static noblesse.Common;
using static noblesse.Packet;

using DungeonMode = noblesse.Define.DungeonMode;
using LOBBY_RESERVATION_UI_TYPE = NobDefine.LOBBY_RESERVATION_UI_TYPE;

/// <summary>
/// Result screen component; it derives from AnimationEventHandler, and its widget references all
/// come from fixed child paths looked up in Init.
/// </summary>
public class UIDungeonResult : AnimationEventHandler
{
    #region Member Variables
    /// <summary>
    /// One slot per DungeonResultCharSlot found under this object; IsMaxLevelCharacter and the
    /// experience update in Set go over these slots.
    /// </summary>
    private DungeonResultCharSlot[] m_charSlot;
    /// <summary>
    /// The four story-style reward slots created in Init; the daily, event and secret setters index
    /// into it with the server list position.
    /// </summary>
    private List<SlotData> m_rewardList;
    private UISprite m_spRewardIcon;
    private UILabel m_goldRewardLabel;
    private UILabel m_playTimeLabel;
    public NoblessButton m_restartButton;
    public NoblessButton m_nextButton;
    public NoblessButton m_mainButton;
    public NoblessButton m_selectButton;
    public NoblessButton m_statisticsButton;
    private Transform m_expObj;
    private Transform m_rewardObj;
    private Transform m_starObj;
    private Transform m_loseObj;
    private Transform m_rewardBackObj;
    private Transform m_rewardUnderBackObj;
    private UILabel m_userLevel;
    private UILabel m_userName;
    private UILabel m_userExp;
    private UILabel m_userExpRate;
    private UISprite m_userExpGauge;
    private UITexture m_loseSprite;
    private GameObject[] m_starEffect;
    private UIParticle m_starBackEffect;
    private UIParticle m_fireEffect;
    private UIStatisticsWindow m_statisticsWindow;
    private UILevelupWindow m_levelupWindow;
    /// <summary>
    /// Kept from Set only when the result is a win or PvP.
    /// </summary>
    private List<noblesse.Common.HeroExpInfo> m_hero_exp_list;
    /// <summary>
    /// Holds the caller's own list object rather than a copy, so the RemoveAt in SetRewardList also
    /// shrinks the list the caller passed to Set.
    /// </summary>
    private List<noblesse.Common.ItemInfo> m_reward_list;
    /// <summary>
    /// Single reward slot placed under the tower panel; only SetTowerInfo fills it.
    /// </summary>
    private SlotData m_towerSlot;
    /// <summary>
    /// Maps each mode to its reward panel GameObject; several modes share the StoryInfo panel, so
    /// showing a panel always goes through deactivating every entry first.
    /// </summary>
    private Dictionary<DungeonMode, GameObject> dic_rewardUI;

    /// <summary>
    /// Must run before any setter or Show: it resolves every widget path, so a renamed child in the
    /// prefab throws a NullReferenceException here rather than later.
    /// </summary>
    public void Init()
    {
        // Includes inactive children only if GetComponentsInChildren is given true, which it is
        // not here, so only active slots at Init time are collected.
        m_charSlot = transform.GetComponentsInChildren<DungeonResultCharSlot>();

        // 캐릭터 정보 초기화
        List<CharacterBase> charList = new List<CharacterBase>();
        // When DungeonManager is absent the list stays empty, and the i < charList.Count test
        // short-circuits, so Instance.FriendChar is never read in that case.
        if(DungeonManager.Instance != null)
        {
            charList = DungeonManager.Instance.GetMyCharList();
        }

        // The same slot prefab is shared by the character slots, the four reward slots and the
        // tower slot.
        UnityEngine.Object prefab = ResourcesLoader.Load("UI/Common/Slot");
        for (int i = 0; i < m_charSlot.Length; ++i)
        {
            // A borrowed friend character gets an empty slot, so only the player's own characters
            // show experience gains; slots beyond the list length are also emptied.
            if (i < charList.Count && !charList[i].Equals(DungeonManager.Instance.FriendChar))
            {
                m_charSlot[i].Init(charList[i], prefab);
            }
            else
            {
                m_charSlot[i].Init(null, null);
            }
        }

        m_rewardList = new List<SlotData>();

        // Creates exactly four reward slots, named Slot0 to Slot3 and parented to the grid cells
        // Reward/StoryInfo/Grid/0 to 3; reward lists longer than four cannot be shown in this
        // grid.
        for (int i = 0; i < 4; ++i)
        {
            GameObject slot = Instantiate(prefab) as GameObject;
            slot.name = Util.CombineString(new string[] { "Slot", i.ToString() });
            slot.transform.parent = transform.Find("Reward/StoryInfo/Grid/" + i).transform;
            // Zero position and unit scale are reset after reparenting, so the slot sits at the
            // origin of its grid cell regardless of the prefab's stored transform.
            slot.transform.localPosition = Vector3.zero;
            slot.transform.localScale = Vector3.one;

            SlotData data = slot.GetComponent<SlotData>();
            data.Init(true, null, "empty", false);
            m_rewardList.Add(data);
        }
        GameObject towerSlot = Instantiate(prefab) as GameObject;
        towerSlot.transform.parent = transform.Find("Reward/TowerInfo").transform;
        // Fixed offset inside the TowerInfo panel rather than a grid cell.
        towerSlot.transform.localPosition = new Vector3(120f, -100, 0);
        towerSlot.transform.localScale = Vector3.one;
        m_towerSlot = towerSlot.GetComponent<SlotData>();
        m_towerSlot.Init(true, null, "empty", false);

        m_spRewardIcon    = transform.Find("Reward/UnderBack/Reward/Sprite").GetComponent<UISprite>();
        m_goldRewardLabel = transform.Find("Reward/UnderBack/Reward/value").GetComponent<UILabel>();
        m_playTimeLabel   = transform.Find("Reward/UnderBack/PlayTime/Time").GetComponent<UILabel>();

        m_nextButton      = transform.Find("BtnNext").GetComponent<NoblessButton>();
        m_restartButton   = transform.Find("BtnReplay").GetComponent<NoblessButton>();
        m_mainButton      = transform.Find("BtnMain").GetComponent<NoblessButton>();
        m_selectButton    = transform.Find("BtnSelect").GetComponent<NoblessButton>();
        m_statisticsButton= transform.Find("BtnStatistics").GetComponent<NoblessButton>();

        // Buttons are bound by method name string, so these names must stay identical to the
        // private handlers further down, or the click reaches nothing.
        m_nextButton.setMethod(gameObject, "OnClickNext", string.Empty, string.Empty);
        m_restartButton.setMethod(gameObject, "OnClickReplay", string.Empty, string.Empty);
        m_mainButton.setMethod(gameObject, "OnClickMain", string.Empty, string.Empty);
        m_selectButton.setMethod(gameObject, "OnClickSelect", string.Empty, string.Empty);
        m_statisticsButton.setMethod(gameObject, "OnClickStatistics", string.Empty, string.Empty);

        m_expObj = transform.Find("Exp");
        m_rewardObj = transform.Find("Reward");
        m_starObj = transform.Find("Star");
        m_loseObj = transform.Find("LoseObject");

        m_rewardBackObj = m_rewardObj.Find("Back");
        m_rewardUnderBackObj = m_rewardObj.Find("UnderBack");

        m_userLevel = transform.Find("Exp/UserExp/Level").GetComponent<UILabel>();
        m_userName = transform.Find("Exp/UserExp/Name").GetComponent<UILabel>();
        m_userExp = transform.Find("Exp/Exp/Exp").GetComponent<UILabel>();
        m_userExpRate = transform.Find("Exp/UserExp/Exp/Percent").GetComponent<UILabel>();
        m_userExpGauge = transform.Find("Exp/UserExp/Exp/Gauge").GetComponent<UISprite>();

        // Nickname is written once at Init; later nickname changes are not reflected until Init
        // runs again.
        m_userName.text = Singleton<WorldData>.Instance.m_playerData.NickName;

        m_loseSprite = transform.Find("LoseObject/Texture").GetComponent<UITexture>();
        m_loseSprite.mainTexture = ResourcesLoader.Load("UITexture/CutScene/170_CutScene") as Texture;

        // Default reward strip is the single-icon Reward layout; SetFierceBattleInfo and
        // SetPowerWarfareInfo swap to the two-icon Reward_2 layout, and only this line switches it
        // back.
        m_rewardUnderBackObj.transform.Find("Reward").gameObject.SetActive(true);
        m_rewardUnderBackObj.transform.Find("Reward_2").gameObject.SetActive(false);

        // Three fixed star slots Back0 to Back2; StartStarEffect relies on this count and on these
        // paths.
        m_starEffect = new GameObject[3];

        m_starEffect[0] = m_starObj.Find("Back0/StarEquip").gameObject;
        m_starEffect[0].SetActive(false);

        m_starEffect[1] = m_starObj.Find("Back1/StarEquip").gameObject;
        m_starEffect[1].SetActive(false);

        m_starEffect[2] = m_starObj.Find("Back2/StarEquip").gameObject;
        m_starEffect[2].SetActive(false);

        // UIParticle components are added at runtime, and their Back/Front widgets tie the
        // particle draw order to these sprites; both effects stay hidden until StartStarEffect
        // turns them on.
        m_starBackEffect = transform.Find("ResultStar").gameObject.AddComponent<UIParticle>();
        m_starBackEffect.BackWidget = transform.Find("DotTop").GetComponent<UISprite>();
        m_starBackEffect.gameObject.SetActive(false);

        m_fireEffect = transform.Find("ResultFire").gameObject.AddComponent<UIParticle>();
        m_fireEffect.FrontWidget = m_rewardBackObj.GetComponent<UISprite>();
        m_fireEffect.gameObject.SetActive(false);

        // 통계창
        m_statisticsWindow = ResourcesLoader.InstantiateAndReAssignShader("UI/Dungeon/StatisticsWindow").GetComponent<UIStatisticsWindow>();
        m_statisticsWindow.Init(this);

        // 던전별 보상창 등록
        dic_rewardUI = new Dictionary<DungeonMode, GameObject>();
        // DAILY, SECRET, STORY and EVENT all point at the same StoryInfo object, which is why the
        // four reward slots built above serve all four modes.
        dic_rewardUI.Add(noblesse.Define.DungeonMode.DAILY_MODE,       transform.Find("Reward/StoryInfo").gameObject);
        dic_rewardUI.Add(noblesse.Define.DungeonMode.PVP_MODE,         transform.Find("Reward/PvpInfo").gameObject);
        dic_rewardUI.Add(noblesse.Define.DungeonMode.SECRET_MODE,      transform.Find("Reward/StoryInfo").gameObject);
        dic_rewardUI.Add(noblesse.Define.DungeonMode.STORY_MODE,       transform.Find("Reward/StoryInfo").gameObject);
        dic_rewardUI.Add(noblesse.Define.DungeonMode.TOWER_MODE,       transform.Find("Reward/TowerInfo").gameObject);
        dic_rewardUI.Add(noblesse.Define.DungeonMode.WAVE_MODE,        transform.Find("Reward/WaveInfo").gameObject);
        dic_rewardUI.Add(noblesse.Define.DungeonMode.RAID_MODE,   transform.Find("Reward/GuildRaidInfo").gameObject);
        dic_rewardUI.Add(noblesse.Define.DungeonMode.CHAOS_MODE,       transform.Find("Reward/ChaosInfo").gameObject);
        dic_rewardUI.Add(noblesse.Define.DungeonMode.GUILD_BATTLE_MODE,    transform.Find("Reward/GuildPVPInfo").gameObject);
        dic_rewardUI.Add(noblesse.Define.DungeonMode.POWER_WARFARE_MODE,transform.Find("Reward/PowerWarfareInfo").gameObject);
        dic_rewardUI.Add(noblesse.Define.DungeonMode.EVENT_MODE,   transform.Find("Reward/StoryInfo").gameObject);

        // The WORLD_BOSS_MODE key is bound to one of two panels depending on the world boss
        // dungeon type read now; the unused panel is hidden, and the choice is not revisited until
        // Init runs again.
        if (Singleton<WorldData>.Instance.m_playerData.m_WorldBossData.m_DungeonType == NobDefine.WORLDBOSS_DUNGE0N_TYPE.WORLD_BOSS)
        {
            dic_rewardUI.Add(noblesse.Define.DungeonMode.WORLD_BOSS_MODE,    transform.Find("Reward/WorldBossInfo").gameObject);
            transform.Find("Reward/WorldDungeonInfo").gameObject.SetActive(false);
        }
        else
        {
            dic_rewardUI.Add(noblesse.Define.DungeonMode.WORLD_BOSS_MODE,    transform.Find("Reward/WorldDungeonInfo").gameObject);
            transform.Find("Reward/WorldBossInfo").gameObject.SetActive(false);
        }

        // Every panel starts hidden; SetDungeonRewardUI later shows exactly the one for the
        // current mode.
        foreach (var iter in dic_rewardUI)
        {
            iter.Value.SetActive(false);
        }

        m_mainButton.SetLabel(LanguageManager.GetText("UiText_144"));
     }

    /// <summary>
    /// Shared first step of every setter: it chooses the localized label keys and the reward icon
    /// name per mode, lays out the result buttons, then shows only this mode's panel. The mode must
    /// be a key registered in Init, or the dictionary lookup at the end throws.
    /// </summary>
    private void SetDungeonRewardUI(DungeonMode mode, bool isWin = true)
    {
        string strReward = string.Empty;
        string strTime = string.Empty;

        // Sprite name used for modes whose case does not assign an icon, such as DAILY, TOWER,
        // WAVE, RAID and EVENT.
        int iconIndex = 999;                

        // The icon is re-enabled on every call because the world boss branch may have hidden it on
        // an earlier call.
        if (null != m_spRewardIcon)
        {
            NGUITools.SetActive(m_spRewardIcon.gameObject, true);
        }

        // GUILD_BATTLE_MODE has no case here, so both keys stay empty and the icon stays at its
        // default name for that mode.
        switch(mode)
        {
        case noblesse.Define.DungeonMode.DAILY_MODE:
            strReward = "UiText_145";
            strTime   = "UiText_153";
            break;
        case noblesse.Define.DungeonMode.PVP_MODE:
            strReward = "UiText_146";
            strTime = "UiText_147";
            iconIndex = 3;
            break;
        case noblesse.Define.DungeonMode.SECRET_MODE:
            strReward = "UiText_148";
            strTime   = "UiText_153";
            iconIndex = 14;
            break;
        case DungeonMode.STORY_MODE:
            strReward = "UiText_149";
            strTime = "UiText_153";
            iconIndex = 2;
            break;
        case DungeonMode.TOWER_MODE:
            strReward = "UiText_150";
            strTime = "UiText_153";
            break;
        case DungeonMode.WAVE_MODE:
            strReward = "UiText_151";
            strTime = "UiText_153";
            break;
        case DungeonMode.RAID_MODE:
            strReward = "UiText_152";
            strTime   = "UiText_153";
            break;
        case DungeonMode.CHAOS_MODE:
            strReward = "UiText_146";
            strTime   = "UiText_5529";
            iconIndex = 3;
            break;
        case DungeonMode.POWER_WARFARE_MODE:
            strReward = "UiText_5449";
            strTime = "UiText_153";
            iconIndex = 1;
            break;
        case DungeonMode.WORLD_BOSS_MODE:
            // Same dungeon type test as in Init, so the text chosen here matches the panel
            // registered for WORLD_BOSS_MODE.
            if (Singleton<WorldData>.Instance.m_playerData.m_WorldBossData.m_DungeonType == NobDefine.WORLDBOSS_DUNGE0N_TYPE.WORLD_BOSS)
            {
                strReward = "UiText_152";

                if ( null != m_spRewardIcon )
                {
                    NGUITools.SetActive(m_spRewardIcon.gameObject, false);
                }
            }
            else
            {
                strReward = "UiText_5449";
            }
            strTime = "UiText_153";
            iconIndex = 3;
            break;
        case DungeonMode.EVENT_MODE:
            strReward = "EventText_13";
            strTime   = "UiText_153";
            break;
        }

        m_rewardObj.transform.Find("UnderBack/Reward/Label").GetComponent<UILabel>().text = LanguageManager.GetText(strReward);
        m_rewardObj.transform.Find("UnderBack/PlayTime/Label").GetComponent<UILabel>().text = LanguageManager.GetText(strTime);

        if (null != m_spRewardIcon)
        {
            m_spRewardIcon.spriteName = iconIndex.ToString();
        }

        // Buttons are arranged before the panel switch; SetResultButton does not depend on which
        // panel is visible.
        SetResultButton(mode, isWin);

        // 모든 보상창 비활성화, 이 던전에 맞는 창만 활성화
        var iter = dic_rewardUI.GetEnumerator();
        // Deactivates all panels, including ones shared between modes, then reactivates the one
        // for this mode; the final SetActive(true) wins for a shared panel.
        while(iter.MoveNext())
        {
            iter.Current.Value.SetActive(false);
        }
        dic_rewardUI[mode].gameObject.SetActive(true);
    }

    /// <summary>
    /// Returns true as soon as any character slot reports max level, and false when none does or
    /// when there are no slots.
    /// </summary>
    public bool IsMaxLevelCharacter()
    {
        for(int i=0; i< m_charSlot.Length; ++i)
        {
            if(m_charSlot[i].IsMaxLevel())
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Friend battles leave straight to the main lobby with no stage reservation.
    /// </summary>
    private void OnClickFriendBattleMain()
    {
        DungeonManager.Instance.UIManager.GoToMain(LOBBY_RESERVATION_UI_TYPE.NONE);
    }

    /// <summary>
    /// Chooses which of the four buttons are visible and where they sit, by mode and result.
    /// Buttons that are not repositioned in a branch keep whatever local position they already
    /// have.
    /// </summary>
    private void SetResultButton(DungeonMode mode, bool isWin)
    {
        // A friend PvP match gets only the main button, centred; the early return skips every
        // layout below.
        if (mode.Equals(DungeonMode.PVP_MODE) && Singleton<WorldData>.Instance.m_playerData.m_StageData.IsFriendBattle)
        {
            m_mainButton.transform.localPosition    = new Vector3(0f, -310f, 0f);
            m_restartButton.gameObject.SetActive(false);
            m_mainButton.gameObject.SetActive(true);
            m_selectButton.gameObject.SetActive(false);
            m_nextButton.gameObject.SetActive(false);
            return;
        }

        // Story and tower: a loss offers replay, stage select and main in a row at x 450, 290 and
        // 130; a win also offers next, and only replay and main are moved, to x 290 and -30.
        if (mode == DungeonMode.STORY_MODE || mode == DungeonMode.TOWER_MODE)
        {
            if (!isWin)
            {
                m_restartButton.transform.localPosition = new Vector3(450f, -325f, 0f);
                m_selectButton.transform.localPosition  = new Vector3(290f, -325f, 0f);
                m_mainButton.transform.localPosition     = new Vector3(130f, -325f, 0f);

                m_restartButton.gameObject.SetActive(true);
                m_mainButton.gameObject.SetActive(true);
                m_selectButton.gameObject.SetActive(true);
                m_nextButton.gameObject.SetActive(false);
            }
            else
            {
                m_restartButton.transform.localPosition = new Vector3(290, -325, 0f);
                m_mainButton.transform.localPosition = new Vector3(-30, -325, 0f);

                m_restartButton.gameObject.SetActive(true);
                m_mainButton.gameObject.SetActive(true);
                m_selectButton.gameObject.SetActive(true);
                m_nextButton.gameObject.SetActive(true);
            }
        }
        else if (mode == DungeonMode.SECRET_MODE || mode == DungeonMode.GUILD_BATTLE_MODE || mode == DungeonMode.CHAOS_MODE || mode == DungeonMode.POWER_WARFARE_MODE)
        {
            m_selectButton.transform.localPosition = new Vector3(450, -325, 0f);
            m_mainButton.transform.localPosition = new Vector3(290, -325, 0f);

            m_restartButton.gameObject.SetActive(false);
            m_mainButton.gameObject.SetActive(true);
            m_selectButton.gameObject.SetActive(true);
            m_nextButton.gameObject.SetActive(false);
        }
        else if(mode == DungeonMode.RAID_MODE)
        {
            m_restartButton.transform.localPosition = new Vector3(450, -325, 0f);
            m_mainButton.transform.localPosition = new Vector3(290, -325, 0f);
            m_selectButton.gameObject.SetActive(false);

            m_mainButton.gameObject.SetActive(true);
            m_restartButton.gameObject.SetActive(true);
            m_nextButton.gameObject.SetActive(false);
        }
        else if(mode == DungeonMode.WORLD_BOSS_MODE)
        {
			// Mirrors the panel choice in Init: the world boss variant allows replay, while the
			// world dungeon variant offers stage select instead.
			if (Singleton<WorldData>.Instance.m_playerData.m_WorldBossData.IsWorldBossMode())
            {
                m_restartButton.transform.localPosition = new Vector3(450, -325, 0f);
                m_mainButton.transform.localPosition = new Vector3(290, -325, 0f);
                m_selectButton.gameObject.SetActive(false);

                m_mainButton.gameObject.SetActive(true);
                m_restartButton.gameObject.SetActive(true);
                m_nextButton.gameObject.SetActive(false);
            }
            else
            {
                m_selectButton.transform.localPosition = new Vector3(450, -325, 0f);
                m_mainButton.transform.localPosition = new Vector3(290, -325, 0f);

                m_selectButton.gameObject.SetActive(true);
                m_mainButton.gameObject.SetActive(true);
                m_restartButton.gameObject.SetActive(false);
                m_nextButton.gameObject.SetActive(false);
            }
        }
        else if (mode == DungeonMode.EVENT_MODE)
        {
            m_restartButton.transform.localPosition = new Vector3(450, -325, 0f);
            m_mainButton.transform.localPosition = new Vector3(290, -325, 0f);
            m_selectButton.gameObject.SetActive(false);

            m_mainButton.gameObject.SetActive(true);
            m_restartButton.gameObject.SetActive(true);
            m_nextButton.gameObject.SetActive(false);
        }
        else 
        {
            m_restartButton.transform.localPosition = new Vector3(450, -325, 0f);
            m_selectButton.transform.localPosition  = new Vector3(290, -325, 0f);
            m_mainButton.transform.localPosition     = new Vector3(130, -325, 0f);

            m_restartButton.gameObject.SetActive(true);
            m_mainButton.gameObject.SetActive(true);
            m_selectButton.gameObject.SetActive(true);
            m_nextButton.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Wave results: the lose artwork is hidden, the wave number is formatted into a text key, and
    /// the score counts up from zero over two seconds while the best score goes into the gold
    /// label.
    /// </summary>
    public void SetWaveInfo(int wave, float time, int maxScore, int score, int honorPoint)
    {
        SetDungeonRewardUI(DungeonMode.WAVE_MODE, true);

        NGUITools.SetActive(m_loseObj.gameObject, false);
        dic_rewardUI[noblesse.Define.DungeonMode.WAVE_MODE].transform.Find("Wave").GetComponent<UILabel>().text= string.Format(LanguageManager.GetText("UiText_155"), wave);
        // The count-up runs on the WorldData singleton rather than on this component, so it keeps
        // running even if this window is deactivated.
        Singleton<WorldData>.Instance.StartCoroutine(GameOverScoreView(false, dic_rewardUI[noblesse.Define.DungeonMode.WAVE_MODE].transform.Find("NowScore").GetComponent<UILabel>(), 0, score, 2f));
        dic_rewardUI[noblesse.Define.DungeonMode.WAVE_MODE].transform.Find("BG_Honor/Label").GetComponent<UILabel>().text    = string.Format(LanguageManager.GetText("UiText_156"), honorPoint.NumToCommaStr());
        m_goldRewardLabel.text    = maxScore.IntToStrBySpecificCulture();
        m_playTimeLabel.text      = time.GetTimeStringMMSSCC();
    }

    /// <summary>
    /// Counts a label up from preScore to nowScore in 0.05 second ticks, using showTime * 20 ticks.
    /// For example, 0 to 1000 over 2 seconds adds 25 per tick and shows 0, 25 and so on up to 975,
    /// then the exact final value.
    /// </summary>
    IEnumerator GameOverScoreView(bool isPVP,UILabel label, int preScore, int nowScore, float showTime)
    {
        label.text = Util.NumToCommaStr(preScore);
        yield return new WaitForSeconds(0.05f);
        float increaseValue = (float)(nowScore - preScore) / (showTime * 20);
        float curScore = (float)preScore;
        // When nowScore is not above preScore the loop never runs and the label jumps straight to
        // nowScore.
        while (curScore < nowScore)
        {
            label.text = "" + Util.NumToCommaStr(curScore);
            curScore += increaseValue;
            yield return new WaitForSeconds(0.05f);
        }
        // The final assignment shows the exact target, because float steps can stop short of it or
        // pass it.
        label.text = Util.NumToCommaStr(nowScore);
    }

    /// <summary>
    /// PvP results: the result banner and ribbon, the honor points, the win streak, the opponent's
    /// level, name, score and rank, and the player's league with an animated score change.
    /// </summary>
    public void SetPvpInfo(bool isWin, int totalRank, int resultRp, int honorPoint)
    {
        SetDungeonRewardUI(DungeonMode.PVP_MODE, isWin);
        
        NGUITools.SetActive(m_starObj.gameObject, false);
        UISprite spriteResult = m_rewardObj.transform.Find("Sprite").GetComponent<UISprite>();
        UISprite spriteRibbon = m_rewardObj.transform.Find("Sprite/Result").GetComponent<UISprite>();
        UISprite pvpGradeMarkSprite = dic_rewardUI[noblesse.Define.DungeonMode.PVP_MODE].transform.Find("League/Mark").GetComponent<UISprite>();
        UILabel pvpGradeLabel = dic_rewardUI[noblesse.Define.DungeonMode.PVP_MODE].transform.Find("League/Text").GetComponent<UILabel>();
        UILabel extraScore = dic_rewardUI[noblesse.Define.DungeonMode.PVP_MODE].transform.Find("GetScore").GetComponent<UILabel>();
        UILabel prevRankLabel = dic_rewardUI[noblesse.Define.DungeonMode.PVP_MODE].transform.Find("CurScore").GetComponent<UILabel>();
        UILabel enemyNameLabel = dic_rewardUI[noblesse.Define.DungeonMode.PVP_MODE].transform.Find("EnemyName").GetComponent<UILabel>();
        UILabel enemyScoreLabel = dic_rewardUI[noblesse.Define.DungeonMode.PVP_MODE].transform.Find("EnemyScore").GetComponent<UILabel>();
        
        //명예의 결투장 초대받아서 갔을 경우 UI 비활성화
        dic_rewardUI[noblesse.Define.DungeonMode.PVP_MODE].gameObject.SetActive(Singleton<WorldData>.Instance.m_playerData.m_StageData.IsFriendBattle ? false : true);

        spriteResult.spriteName = (isWin) ? "Dun_Result_Win"     : "Dun_Result_Lose";
        spriteRibbon.spriteName = (isWin) ? "Text_Result_Win"    : "Text_Result_Lose";

        m_goldRewardLabel.text = new StringBuilder(honorPoint.ToString()).ToString();
        m_playTimeLabel.text = string.Format(LanguageManager.GetText("UiText_157"), Singleton<WorldData>.Instance.m_playerData.m_pvpInfo.streakWinCnt);

        PlayerData enemyInfo = Singleton<WorldData>.Instance.m_enemyData;
        enemyNameLabel.text = new StringBuilder("Lv.").Append(enemyInfo.Level).Append("  ").Append(enemyInfo.NickName).ToString();
        enemyScoreLabel.text = string.Format(LanguageManager.GetText("UiText_158"), enemyInfo.m_pvpInfo.score, enemyInfo.m_pvpInfo.allRank);

        // Both values being zero is treated as "no ranked data", so the league widgets are blanked
        // and the score labels show a dash.
        if(totalRank.Equals(0) && resultRp.Equals(0))
        {
            pvpGradeMarkSprite.spriteName = string.Empty;
            pvpGradeLabel.text            = string.Empty;
            extraScore.text               = "-";
            prevRankLabel.text            = "-";
        }
        else
        {
            uint score = Singleton<WorldData>.Instance.m_playerData.m_pvpInfo.score;
            
            NobDefine.PVP_League_Grade grade = Util.GetPVPLeagueGrade(score, totalRank);
            NobTableData.PVPLeagueInfoData data = Singleton<WorldData>.Instance.m_tableLoader.GetPvpLeagueInfoData((int)grade);

            pvpGradeLabel.text = data.leagueName;
            // The emblem number counts down from the league table size; for example, a table of 7
            // leagues and grade 2 gives the prefix followed by 5.
            pvpGradeMarkSprite.spriteName = NobDefine.CONTENT_SPRITE_NAME.EMBLEM_NAME_PREFIX + (Singleton<WorldData>.Instance.m_tableLoader.PVPLeagueInfoDic.Count - (int)grade);

            // A change above 20 uses a two-value text: 25 is formatted with 25 and 5. Smaller
            // changes use the single-value text.
            if (resultRp > 20)
            {
                extraScore.text = string.Format(LanguageManager.GetText("UiText_160"), resultRp, resultRp - 20);
            }
            else
            {
                extraScore.text = string.Format(LanguageManager.GetText("UiText_161"), resultRp);
            }

            // Counts from the score before this match to the current one; the long cast keeps the
            // subtraction from wrapping as an unsigned value. For example, 1500 with resultRp 25
            // counts from 1475 to 1500.
            Singleton<WorldData>.Instance.StartCoroutine(GameOverScoreView(true, prevRankLabel, (int)((long)score - resultRp), (int)score, 2f));            
        }
    }

    /// <summary>
    /// Chaos mode results: the banner, the win and loss counts in the time label, the player's
    /// rank, the opponent's name, rank and points, and two reward icons with honor and blason
    /// amounts.
    /// </summary>
    public void SetFierceBattleInfo(bool isWin, int winCount, int loseCount, int honorPoint, int blasonPoint, int rank, int score)
    {
        SetDungeonRewardUI(DungeonMode.CHAOS_MODE, isWin);

        NGUITools.SetActive(m_starObj.gameObject, false);
        UISprite spriteResult = m_rewardObj.transform.Find("Sprite").GetComponent<UISprite>();
        UISprite spriteRibbon = m_rewardObj.transform.Find("Sprite/Result").GetComponent<UISprite>();
        UILabel score_     = dic_rewardUI[noblesse.Define.DungeonMode.CHAOS_MODE].transform.Find("UpRank").GetComponent<UILabel>();
        UILabel prevRankLabel = dic_rewardUI[noblesse.Define.DungeonMode.CHAOS_MODE].transform.Find("CurRank").GetComponent<UILabel>();
        UILabel enemyNameLabel = dic_rewardUI[noblesse.Define.DungeonMode.CHAOS_MODE].transform.Find("EnemyName").GetComponent<UILabel>();
        UILabel enemyScoreLabel = dic_rewardUI[noblesse.Define.DungeonMode.CHAOS_MODE].transform.Find("EnemyRank").GetComponent<UILabel>();

        
        spriteResult.spriteName = (isWin) ? "Dun_Result_Win" : "Dun_Result_Lose";
        spriteRibbon.spriteName = (isWin) ? "Text_Result_Win" : "Text_Result_Lose";
        // 내 순위 설정

        m_playTimeLabel.text = string.Format(LanguageManager.GetText("UiText_339"), winCount.ToString(), loseCount.ToString());

        PlayerData enemyInfo = Singleton<WorldData>.Instance.m_enemyData;
        enemyNameLabel.text = new StringBuilder("Lv.").Append(enemyInfo.Level).Append("  ").Append(enemyInfo.NickName).ToString();
        prevRankLabel.text = string.Format(LanguageManager.GetText("UiText_159"), rank);
        // These values come from the stored fierce battle target info rather than from the
        // method's parameters.
        int enemyScore = Singleton<WorldData>.Instance.m_playerData.m_fierceBattleData.fierceBattle_Info.target_rank;
        int enemyRank = Singleton<WorldData>.Instance.m_playerData.m_fierceBattleData.fierceBattle_Info.target_point;
        enemyScoreLabel.text = string.Format(LanguageManager.GetText("UiText_158"), enemyRank, enemyScore);
        score_.gameObject.SetActive(true);
        score_.text = string.Format(LanguageManager.GetText("UiText_161"), score);

        // 보상 설정
        m_rewardUnderBackObj.transform.Find("Reward_2").gameObject.SetActive(true);
        m_rewardUnderBackObj.transform.Find("Reward").gameObject.SetActive(false);

        UISprite _rewardIcon_1 = m_rewardUnderBackObj.transform.Find("Reward_2/Sprite_1").GetComponent<UISprite>();
        UILabel _rewardValue_1 = m_rewardUnderBackObj.transform.Find("Reward_2/value_1").GetComponent<UILabel>();
        UISprite _rewardIcon_2 = m_rewardUnderBackObj.transform.Find("Reward_2/Sprite_2").GetComponent<UISprite>();
        UILabel _rewardValue_2 = m_rewardUnderBackObj.transform.Find("Reward_2/value_2").GetComponent<UILabel>();

        m_rewardObj.transform.Find("UnderBack/Reward_2/Label").GetComponent<UILabel>().text = LanguageManager.GetText("UiText_5449");

        // Both branches set the same fixed icon names and amounts, so the reward strip looks the
        // same after a win or a loss.
        if (isWin)
        {
            _rewardIcon_1.spriteName = 3.ToString();
            _rewardValue_1.text = "X " + honorPoint.IntToStrBySpecificCulture();

            _rewardIcon_2.spriteName = 24.ToString();
            _rewardValue_2.text = "X " + blasonPoint.IntToStrBySpecificCulture();
        }
        else
        {
            _rewardIcon_1.spriteName = 3.ToString();
            _rewardValue_1.text = "X " + honorPoint.IntToStrBySpecificCulture();

            _rewardIcon_2.spriteName = 24.ToString();
            _rewardValue_2.text = "X " + blasonPoint.IntToStrBySpecificCulture();
        }
    }
    /// <summary>
    /// Tower results: the banner, the stage number label, the play time, and a single reward in the
    /// tower slot, taken from the reward table when isPost is true or from the server reply
    /// otherwise.
    /// </summary>
    public void SetTowerInfo(bool isWin, EndTowerDungeon.Ack endData, bool isPost)
    {
        SetDungeonRewardUI(DungeonMode.TOWER_MODE, isWin);

        NGUITools.SetActive(m_starObj.gameObject, false);

        UISprite spriteResult = m_rewardObj.transform.Find("Sprite").GetComponent<UISprite>();
        UISprite spriteRibbon = m_rewardObj.transform.Find("Sprite/Result").GetComponent<UISprite>();

        spriteResult.spriteName = (isWin) ? "Dun_Result_Win" : "Dun_Result_Lose";
        spriteRibbon.spriteName = (isWin) ? "Text_Result_Win" : "Text_Result_Lose";
        
        // The label is formatted with the tower mode's LastIdx minus 4000; for example, LastIdx
        // 4012 gives 12.
        m_goldRewardLabel.text = string.Format(LanguageManager.GetText("UiText_386"), Singleton<WorldData>.Instance.m_playerData.m_StageData.GetInfo(DungeonMode.TOWER_MODE).LastIdx - 4000);
        // Play time is truncated to whole seconds before it is formatted as hours, minutes and
        // seconds.
        m_playTimeLabel.text = Util.GetTimeStringHHMMSS((int)DungeonManager.Instance.GetPlayTime());

        if (isWin)
        {
            // Only a win shows the isPost-dependent message; a loss clears the label.
            string sTowerOpend = (isPost)?"UiText_164":"UiText_165";            
            dic_rewardUI[noblesse.Define.DungeonMode.TOWER_MODE].transform.Find("Label").GetComponent<UILabel>().text = LanguageManager.GetText(sTowerOpend);            
        }
        else
        {
            dic_rewardUI[noblesse.Define.DungeonMode.TOWER_MODE].transform.Find("Label").GetComponent<UILabel>().text = string.Empty;
        }

        if (isPost)
        {
            // With isPost the reward comes from the table entry named by the recent stage info's
            // rewardIndex instead of from the server reply; a list of more than one entry is
            // logged and nothing is shown.
            List<NobTableData.RewardTableData> rewardDataList = Singleton<WorldData>.Instance.m_tableLoader.GetRewardList(Singleton<WorldData>.Instance.m_playerData.m_StageData.GetCurModeInfo().RecentInfo.rewardIndex);
            if(rewardDataList.Count > 1)
            {
                Debuger.LogError("tower mode first reward over 1");
                return;
            }
            // Character rewards are shown as character data; everything else becomes an item shown
            // with the table's maxAmount.
            if(rewardDataList[0].category.Equals(NobDefine.ITEM_CATEGORY.Character))
            {
                CharData characterData = new CharData(rewardDataList[0].itemIndex);
                m_towerSlot.SetCharData(characterData, false, false, false, false);
            }
            else
            {
                ItemData itemData = new ItemData(rewardDataList[0].itemIndex);
                itemData.amount = rewardDataList[0].maxAmount;
                m_towerSlot.SetItemData(itemData, false, false, true);
            }
        }
        else if(endData != null)
        {
            // An empty server reward list leaves the tower slot as Init set it.
            if (endData.reward_list.Count == 0)
                return;

            if (endData.reward_list.Count > 1)
            {
                Debuger.LogError("tower mode first reward over 1");
                return;
            }

            if (endData.reward_list[0].is_character)
            {
                CharData c = new CharData(endData.reward_list[0].item_id);
                m_towerSlot.SetCharData(c,false,false,false,false);
            }
            else
            {
                ItemData item = new ItemData(endData.reward_list[0].item_id);
                item.amount = endData.reward_list[0].item_cnt;
                m_towerSlot.SetItemData(item, false, false, true);
            }
        }
    }

    /// <summary>
    /// Daily dungeon results: the stage difficulty text chosen from the current map's stageIndex,
    /// the play time, and the server rewards placed into the shared reward slots.
    /// </summary>
    public void SetDailyInfo(bool isWin, EndDailyDungeon.Ack endData)
    {
        SetDungeonRewardUI(DungeonMode.DAILY_MODE, isWin);

        UISprite spriteResult = m_rewardObj.transform.Find("Sprite").GetComponent<UISprite>();
        UISprite spriteRibbon = m_rewardObj.transform.Find("Sprite/Result").GetComponent<UISprite>();

        spriteResult.spriteName = (isWin) ? "Dun_Result_Win" : "Dun_Result_Lose";
        spriteRibbon.spriteName = (isWin) ? "Text_Result_Win" : "Text_Result_Lose";

		int level = Singleton<WorldData>.Instance.m_tableLoader.GetMapInfoData(Singleton<WorldData>.Instance.m_playerData.m_StageData.GetCurModeInfo().RecentIdx).stageIndex;

		string levelNumber = string.Empty;
		
		Debug.Log("SetDailyInfo  "+endData);

		// Only stageIndex 1 to 5 have a text key; any other value is logged and the key stays
		// empty.
		switch(level)
		{
		case 1:
			levelNumber = "UiText_166";
			break;
		case 2:
			levelNumber = "UiText_167";
			break;
		case 3:
			levelNumber = "UiText_168";
			break;
		case 4:
			levelNumber = "UiText_169";
			break;
		case 5:
			levelNumber = "UiText_170";
			break;
		default:
			Debuger.LogError("undefined level : " + level);
			break;
		}

        m_goldRewardLabel.text = LanguageManager.GetText(levelNumber);
        m_playTimeLabel.text = Util.GetTimeStringHHMMSS((int)DungeonManager.Instance.GetPlayTime());

        if (endData != null)
        {
            // Reward i goes straight into slot i, so the reply is expected to hold no more entries
            // than the four slots made in Init.
            for (int i = 0; i < endData.reward_list.Count; i++)
            {
                if (endData.reward_list[i].is_character)
                {
                	CharData c = new CharData(endData.reward_list[i].item_id);
                    m_rewardList[i].SetCharData(c,false,false,false,false);
                }
                else
                {
					ItemData item = new ItemData(endData.reward_list[i].item_id);
					item.amount = endData.reward_list[i].item_cnt;
                    m_rewardList[i].SetItemData(item, false, false, true);
                }
            }
        }
    }

	/// <summary>
	/// Same steps as SetDailyInfo, but laid out for EVENT_MODE, and the reply type is
	/// EventStageEnd.
	/// </summary>
	public void SetEvnetInfo(bool isWin, EventStageEnd.Ack endData)
	{
		SetDungeonRewardUI(DungeonMode.EVENT_MODE, isWin);
		
		UISprite spriteResult = m_rewardObj.transform.Find("Sprite").GetComponent<UISprite>();
		UISprite spriteRibbon = m_rewardObj.transform.Find("Sprite/Result").GetComponent<UISprite>();
		
		spriteResult.spriteName = (isWin) ? "Dun_Result_Win" : "Dun_Result_Lose";
		spriteRibbon.spriteName = (isWin) ? "Text_Result_Win" : "Text_Result_Lose";
		
		int level = Singleton<WorldData>.Instance.m_tableLoader.GetMapInfoData(Singleton<WorldData>.Instance.m_playerData.m_StageData.GetCurModeInfo().RecentIdx).stageIndex;
		
		string levelNumber = string.Empty;
		
		Debug.Log("SetEvnetInfo endData  "+endData);
		
		// Same stageIndex to text key mapping as the daily result; values outside 1 to 5 are
		// logged.
		switch(level)
		{
		case 1:
			levelNumber = "UiText_166";
			break;
		case 2:
			levelNumber = "UiText_167";
			break;
		case 3:
			levelNumber = "UiText_168";
			break;
		case 4:
			levelNumber = "UiText_169";
			break;
		case 5:
			levelNumber = "UiText_170";
			break;
		default:
			Debuger.LogError("undefined level : " + level);
			break;
		}
		
		m_goldRewardLabel.text = LanguageManager.GetText(levelNumber);
		m_playTimeLabel.text = Util.GetTimeStringHHMMSS((int)DungeonManager.Instance.GetPlayTime());
		
		if (endData != null)
		{
			// Rewards fill the four shared slots by position, as in the daily result.
			for (int i = 0; i < endData.reward_list.Count; i++)
			{
				if (endData.reward_list[i].is_character)
				{
					CharData c = new CharData(endData.reward_list[i].item_id);
					m_rewardList[i].SetCharData(c,false,false,false,false);
				}
				else
				{
					ItemData item = new ItemData(endData.reward_list[i].item_id);
					item.amount = endData.reward_list[i].item_cnt;
					m_rewardList[i].SetItemData(item, false, false, true);
				}
			}
		}
	}

    /// <summary>
    /// Secret dungeon results: the banner, the current secret stamina count in the gold label, the
    /// play time, and the server rewards in the shared slots.
    /// </summary>
    public void SetSecretInfo(bool isWin, EndSecretDungeon.Ack endData)
    {
        SetDungeonRewardUI(DungeonMode.SECRET_MODE, isWin);

        UISprite spriteResult = m_rewardObj.transform.Find("Sprite").GetComponent<UISprite>();
        UISprite spriteRibbon = m_rewardObj.transform.Find("Sprite/Result").GetComponent<UISprite>();

        spriteResult.spriteName = (isWin) ? "Dun_Result_Win" : "Dun_Result_Lose";
        spriteRibbon.spriteName = (isWin) ? "Text_Result_Win" : "Text_Result_Lose";

        // Reads the stamina as it is now stored in player data, not a value from the server reply.
        int stamina = Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.GetActionPointData(NobDefine.ITEM_TYPE.Stamina_Secret).curCount;

        m_goldRewardLabel.text = string.Format(LanguageManager.GetText("UiText_156"), stamina);
        m_playTimeLabel.text = Util.GetTimeStringHHMMSS((int)DungeonManager.Instance.GetPlayTime());

        if (endData != null)
        {
            for (int i = 0; i < endData.reward_list.Count; i++)
            {
                if (endData.reward_list[i].is_character)
                {
                    CharData c = new CharData(endData.reward_list[i].item_id);
                    m_rewardList[i].SetCharData(c,false,false,false,false);
                }
                else
                {
                    ItemData item = new ItemData(endData.reward_list[i].item_id);
                    item.amount = endData.reward_list[i].item_cnt;
                    m_rewardList[i].SetItemData(item, false, false, true);
                }
            }
        }
    }

    /// <summary>
    /// Guild raid results: the practice flag is cleared first, then the total damage counts up from
    /// zero while the accumulated damage and the guild coin reward are shown.
    /// </summary>
    public void SetGuildRaidInfo(bool isWin, int totalDamage, long stackDamage, int guildCoin)
    {
        Singleton<WorldData>.Instance.m_playerData.m_StageData.m_isRaidPractice = false;
        SetDungeonRewardUI(DungeonMode.RAID_MODE, isWin);

        NGUITools.SetActive(m_starObj.gameObject, false);

        UISprite spriteResult = m_rewardObj.transform.Find("Sprite").GetComponent<UISprite>();
        UISprite spriteRibbon = m_rewardObj.transform.Find("Sprite/Result").GetComponent<UISprite>();
        UILabel totalDamageLabel = dic_rewardUI[noblesse.Define.DungeonMode.RAID_MODE].transform.Find("Damage").GetComponent<UILabel>();
        UILabel totalGuildCoinLabel = dic_rewardUI[noblesse.Define.DungeonMode.RAID_MODE].transform.Find("BG_GuildCoin/Count").GetComponent<UILabel>();

        // Re-activates the raid panel, which SetDungeonRewardUI has already shown.
        dic_rewardUI[noblesse.Define.DungeonMode.RAID_MODE].gameObject.SetActive(true);

        spriteResult.spriteName = (isWin) ? "Dun_Result_Win" : "Dun_Result_Lose";
        spriteRibbon.spriteName = (isWin) ? "Text_Result_Win" : "Text_Result_Lose";

        m_goldRewardLabel.text = stackDamage.IntToStrBySpecificCulture();
        m_playTimeLabel.text = Util.GetTimeStringHHMMSS((int)DungeonManager.Instance.GetPlayTime());

        totalDamageLabel.text = totalDamage.IntToStrBySpecificCulture();
        totalGuildCoinLabel.text = string.Format(LanguageManager.GetText("UiText_156"), guildCoin);

        Singleton<WorldData>.Instance.StartCoroutine(GameOverScoreView(true, totalDamageLabel, 0, totalDamage, 2f));
    }

    /// <summary>
    /// Guild battle results: the win or loss text, the collected score string, the total score, the
    /// opponent's name and leader portrait, the kill mark and the remaining HP icons. The gold and
    /// time labels are cleared.
    /// </summary>
    public void SetGuildPVPInfo(bool isWin, string colectScore, int totalScore, int beforeHP, int curHP)
    {
        DungeonMode currnetMode = DungeonMode.GUILD_BATTLE_MODE;
        SetDungeonRewardUI(currnetMode, isWin);

        UISprite spriteResult = m_rewardObj.transform.Find("Sprite").GetComponent<UISprite>();
        UISprite spriteRibbon = m_rewardObj.transform.Find("Sprite/Result").GetComponent<UISprite>();
        spriteResult.spriteName = (isWin) ? "Dun_Result_Win" : "Dun_Result_Lose";
        spriteRibbon.spriteName = (isWin) ? "Text_Result_Win" : "Text_Result_Lose";

        NGUITools.SetActive(m_starObj.gameObject, false);

        UILabel labelWinLabel   = dic_rewardUI[currnetMode].transform.Find("LabelWin").GetComponent<UILabel>();
        UILabel labelScore      = dic_rewardUI[currnetMode].transform.Find("LabelScore").GetComponent<UILabel>();
        UILabel labelTotalScore = dic_rewardUI[currnetMode].transform.Find("LabelTotal").GetComponent<UILabel>();
        UILabel labelName       = dic_rewardUI[currnetMode].transform.Find("LabelName").GetComponent<UILabel>();
        UISprite texImgChar     = dic_rewardUI[currnetMode].transform.Find("SpriteChar").GetComponent<UISprite>();
        GameObject killMark     = dic_rewardUI[currnetMode].transform.Find("ObjKill").gameObject;

        string sWinState        = (isWin) ? "UiText_171" : "UiText_172";
        labelWinLabel.text      = LanguageManager.GetText(sWinState);
        labelScore.text         = colectScore;
        labelTotalScore.text    = string.Format(LanguageManager.GetText("UiText_173"), Util.NumToCommaStr(totalScore));

        PlayerData enemyInfo    = Singleton<WorldData>.Instance.m_enemyData;
        labelName.text          = enemyInfo.NickName;

        // The kill mark shows only when the opponent's HP reached exactly zero.
        killMark.SetActive(curHP == 0);

        // The portrait sprite is the leader character's table basePath; a missing table row is
        // logged and the previous sprite is kept.
        NobTableData.CharTableData charTable = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(Singleton<WorldData>.Instance.m_enemyData.m_guildData.GarmunBattleMemberCombatInfo.memberInfo.leaderInfo.item_id);
        if (charTable != null)
            texImgChar.spriteName   = charTable.basePath;
        else
            Debug.LogError("enemy leader data not found");

        // Passing true includes inactive icons; GetComponentsInChildren also returns a UISprite on
        // guageFront itself if it has one. The first curHP icons are shown, so curHP 2 with three
        // icons shows two.
        UISprite[] hpObjects        = dic_rewardUI[currnetMode].transform.Find("guageFront").GetComponentsInChildren<UISprite>(true);
        for (int i = 0; i < hpObjects.Length; i++)
        {
            GameObject objHPIcon = hpObjects[i].gameObject;
            if (i < curHP)
                objHPIcon.SetActive(true);
            else
                objHPIcon.SetActive(false);
        }

        m_goldRewardLabel.text  = string.Empty;
        m_playTimeLabel.text    = string.Empty;        
    }

    /// <summary>
    /// Power warfare results: the two-icon reward strip, the play time, the buff rate, and the win,
    /// gained, area and total points, each point total split into its previous value plus a green
    /// gain.
    /// </summary>
    public void SetPowerWarfareInfo(bool isWin, float buffRate, int winPoint, int getPoint, int areaIdx, int areaPoint, long totalPoint, int rewardIndex_ruby, ulong rewardCount_ruby, int rewardIndex_Blason, ulong rewardCount_Blason)
    {

        DungeonMode currnetMode = DungeonMode.POWER_WARFARE_MODE;
        SetDungeonRewardUI(currnetMode, isWin);
       
        Transform parentObj = dic_rewardUI[currnetMode].transform;
        UISprite spriteResult = m_rewardObj.transform.Find("Sprite").GetComponent<UISprite>();
        UISprite spriteRibbon = m_rewardObj.transform.Find("Sprite/Result").GetComponent<UISprite>();
        UILabel _labelBuffRate  = parentObj.Find("BuffRate").GetComponent<UILabel>();
        UILabel _labelWinPoint  = parentObj.Find("WinPoint").GetComponent<UILabel>();
        UILabel _labelGetPoint  = parentObj.Find("GetPoint").GetComponent<UILabel>();
        UILabel _labelAreaIdx   = parentObj.Find("AreaLabel").GetComponent<UILabel>();
        UILabel _labelAreaPoint = parentObj.Find("AreaPoint").GetComponent<UILabel>();
        UILabel _labelTotalPoint= parentObj.Find("TotalPoint").GetComponent<UILabel>();

        m_rewardUnderBackObj.transform.Find("Reward_2").gameObject.SetActive(true);
        m_rewardUnderBackObj.transform.Find("Reward").gameObject.SetActive(false);

        UISprite _rewardIcon_1 = m_rewardUnderBackObj.transform.Find("Reward_2/Sprite_1").GetComponent<UISprite>();
        UILabel _rewardValue_1 = m_rewardUnderBackObj.transform.Find("Reward_2/value_1").GetComponent<UILabel>();
        UISprite _rewardIcon_2 = m_rewardUnderBackObj.transform.Find("Reward_2/Sprite_2").GetComponent<UISprite>();
        UILabel _rewardValue_2 = m_rewardUnderBackObj.transform.Find("Reward_2/value_2").GetComponent<UILabel>();

        m_rewardObj.transform.Find("UnderBack/Reward_2/Label").GetComponent<UILabel>().text = LanguageManager.GetText("UiText_5449");

        // A positive ruby index means both icons come from item table indices; if an item has no
        // table data its icon and amount are left unchanged.
        if (rewardIndex_ruby > 0)
        {
            ItemData rewardIcon1 = new ItemData(rewardIndex_ruby);
            if (rewardIcon1.tableData != null)
            {
                _rewardIcon_1.spriteName = rewardIcon1.tableIndex.ToString();
                _rewardValue_1.text = "X " + rewardCount_ruby.IntToStrBySpecificCulture();
            }
            rewardIcon1 = new ItemData(rewardIndex_Blason);
            if (rewardIcon1.tableData != null)
            {
                _rewardIcon_2.spriteName = rewardIcon1.tableIndex.ToString();
                _rewardValue_2.text = "X " + rewardCount_Blason.IntToStrBySpecificCulture();
            }
        }
        else
        {
            _rewardIcon_1.spriteName = 1.ToString();
            _rewardValue_1.text = "X " + rewardCount_ruby.IntToStrBySpecificCulture();

            _rewardIcon_2.spriteName = 24.ToString();
            _rewardValue_2.text = "X " + rewardCount_Blason.IntToStrBySpecificCulture();
        }

        m_playTimeLabel.text = DungeonManager.Instance.GetPlayTime().GetTimeStringMMSSCC();

        spriteResult.spriteName = (isWin) ? "Dun_Result_Win" : "Dun_Result_Lose";
        spriteRibbon.spriteName = (isWin) ? "Text_Result_Win" : "Text_Result_Lose";

        // N0 rounds to a whole number with group separators, so 12.6 shows as 13%.
        _labelBuffRate.text     = buffRate.ToString("N0")+ "%";
        _labelWinPoint.text     = string.Format(LanguageManager.GetText("UiText_357"), winPoint.ToString());
        _labelGetPoint.text     = ": " + string.Format(LanguageManager.GetText("UiText_357"), getPoint.ToString());
        _labelAreaIdx.text      = string.Format(LanguageManager.GetText("AreaWarTxt_56"), areaIdx.ToString());

        // Shows the old total, then the gain in NGUI green colour markup; for example, areaPoint
        // 120 and getPoint 20 gives 100 followed by a green (+20).
        string areaPointStr = (areaPoint - getPoint).ToString() + "[00ff00ff](+" + getPoint.ToString() + ")[-]";
        _labelAreaPoint.text = string.Format(LanguageManager.GetText("UiText_357"), areaPointStr);

        string totalPointStr = (totalPoint - getPoint).ToString() + "[00ff00ff](+" + getPoint.ToString() + ")[-]";
        _labelTotalPoint.text = string.Format(LanguageManager.GetText("UiText_357"), totalPointStr);
    }

    /// <summary>
    /// World boss results: the accumulated damage in the gold label, this run's damage counted up
    /// from zero, and the coin reward split into a base part and a dungeon-level part.
    /// </summary>
    public void SetWorldBossInfo(bool isWin, ulong totalDamage, long stackDamage, int worldBossCoin, bool isErr = false)
    {
        SetDungeonRewardUI(DungeonMode.WORLD_BOSS_MODE, isWin);

        NGUITools.SetActive(m_starObj.gameObject, false);

        UISprite spriteResult = m_rewardObj.transform.Find("Sprite").GetComponent<UISprite>();
        UISprite spriteRibbon = m_rewardObj.transform.Find("Sprite/Result").GetComponent<UISprite>();
        UILabel totalDamageLabel = dic_rewardUI[noblesse.Define.DungeonMode.WORLD_BOSS_MODE].transform.Find("Damage").GetComponent<UILabel>();
        UILabel totalWorldBossCoinLabel = dic_rewardUI[noblesse.Define.DungeonMode.WORLD_BOSS_MODE].transform.Find("BG_WorldBossCoin/Count").GetComponent<UILabel>();

        dic_rewardUI[DungeonMode.WORLD_BOSS_MODE].gameObject.SetActive(true);

        spriteResult.spriteName = (isWin) ? "Dun_Result_Win" : "Dun_Result_Lose";
        spriteRibbon.spriteName = (isWin) ? "Text_Result_Win" : "Text_Result_Lose";

        m_goldRewardLabel.text = stackDamage.IntToStrBySpecificCulture();
        m_playTimeLabel.text = Util.GetTimeStringHHMMSS((int)DungeonManager.Instance.GetPlayTime());

        // The unsigned total is cast to int for display and for the count-up, so values above
        // int.MaxValue do not survive the cast.
        totalDamageLabel.text = ((int)totalDamage).IntToStrBySpecificCulture();

        // The dungeon level is used as the bonus part of the coin reward; for example, 15 coins at
        // level 5 shows 10 followed by the level-5 formatted text, and isErr shows a zero reward
        // instead.
        int reward = Singleton<WorldData>.Instance.m_playerData.m_WorldBossData.m_DungueonLevel;
        if (isErr)
            totalWorldBossCoinLabel.text = string.Format(LanguageManager.GetText("UiText_156"), 0);
        else
            totalWorldBossCoinLabel.text = (worldBossCoin - reward).ToString() + " + " + string.Format(LanguageManager.GetText("UiText_156"), reward);

        Singleton<WorldData>.Instance.StartCoroutine(GameOverScoreView(true, totalDamageLabel, 0, (int)totalDamage, 2f));
    }

    /// <summary>
    /// World dungeon results: the reward count, the play time, a fail label or a fixed attack
    /// percentage by result, and then the remaining progress, the area bonus and the clear count,
    /// unless a test flag ends the method early.
    /// </summary>
    public void SetWorldDungeonInfo(bool isWin, int rewardCount, bool isErr = false)
    {
        DungeonMode currnetMode = DungeonMode.WORLD_BOSS_MODE;
        SetDungeonRewardUI(currnetMode, isWin);

        Transform parentObj         = dic_rewardUI[currnetMode].transform;
        UISprite spriteResult       = m_rewardObj.transform.Find("Sprite").GetComponent<UISprite>();
        UISprite spriteRibbon       = m_rewardObj.transform.Find("Sprite/Result").GetComponent<UISprite>();

        UILabel labelRemainScore    = parentObj.Find("TotalRemainScore").GetComponent<UILabel>();
        GameObject labelFailed      = parentObj.Find("FailLabel").gameObject;
        GameObject labelAttackPer_F = parentObj.Find("AttackPer_Fix").gameObject;
        UILabel labelAttackPer      = parentObj.Find("AttackPer").GetComponent<UILabel>();
        UILabel labelAwardArea      = parentObj.Find("AreaLabel").GetComponent<UILabel>();
        UILabel labelAwardAreaPoint = parentObj.Find("AreaPoint").GetComponent<UILabel>();
        UILabel labelAwardTotalPoint= parentObj.Find("TotalPoint").GetComponent<UILabel>();

        m_goldRewardLabel.text      = rewardCount.IntToStrBySpecificCulture();
        m_playTimeLabel.text        = DungeonManager.Instance.GetPlayTime().GetTimeStringMMSSCC();

        spriteResult.spriteName     = (isWin) ? "Dun_Result_Win" : "Dun_Result_Lose";
        spriteRibbon.spriteName     = (isWin) ? "Text_Result_Win" : "Text_Result_Lose";

        // 공격보상
        WorldBossData worldBossData = Singleton<WorldData>.Instance.m_playerData.m_WorldBossData;
        NGUITools.SetActive(labelFailed, !isWin);
        NGUITools.SetActive(labelAttackPer_F, isWin);
        NGUITools.SetActive(labelAttackPer, isWin);
        labelAttackPer.text         = "1%";
        // With either world boss test flag set, the method stops before reading the result info,
        // so the labels below keep their previous text.
        if (Singleton<WorldData>.Instance.worldBossTest || WorldBossTest.damageTest)
        {
            return;
        }

        // 기존에 가진 공격력의 퍼센트
        labelRemainScore.text       = worldBossData.m_WorldDungeonResultInfo.reamainProgressPer.ToString() + "%";

        // 영역 보상
        float awardArea = 0f;
        // The area label and score depend on the dungeon type, taken from worldDungeonScore
        // positions 0, 1 and 2; any other type leaves the label unchanged and the score at 0.
        if (worldBossData.m_DungeonType == NobDefine.WORLDBOSS_DUNGE0N_TYPE.WORLD_DUNGE0N_1_DEAD_CNT)
        {
            labelAwardArea.text         = LanguageManager.GetText("WorldBoss_18");
            awardArea                   = worldBossData.m_WorldBossRecordInfo.worldDungeonScore[0];
            
        }
        else if (worldBossData.m_DungeonType == NobDefine.WORLDBOSS_DUNGE0N_TYPE.WORLD_DUNGE0N_2_TIME_ENDURE)
        {
            labelAwardArea.text         = LanguageManager.GetText("WorldBoss_19");
            awardArea                   = worldBossData.m_WorldBossRecordInfo.worldDungeonScore[1];
        }
        else if (worldBossData.m_DungeonType == NobDefine.WORLDBOSS_DUNGE0N_TYPE.WORLD_DUNGE0N_3_ALL_ENEMY_DEAD)
        {
            labelAwardArea.text         = LanguageManager.GetText("WorldBoss_20");
            awardArea                   = worldBossData.m_WorldBossRecordInfo.worldDungeonScore[2];
        }

        float attackBuff = worldBossData.m_WorldDungeonResultInfo.attackPer(isWin);
        // Shows the area score followed by the green attack bonus and a percent sign, or a flat 0%
        // when isErr is set.
        labelAwardAreaPoint.text    = (isErr) ? "0%" : (awardArea.ToString() + "[00ff00ff](+" + attackBuff.ToString()+ ")[-]%");

        // 유지 보상
        labelAwardTotalPoint.text   = string.Format(LanguageManager.GetText("WorldBoss_22"), worldBossData.m_WorldDungeonResultInfo.accrueClearCnt);
    }
    #endregion

    /// <summary>
    /// Common result setup driven by the current stage mode. It shows or hides the experience,
    /// star, lose and reward objects, updates the character slots and the account experience gauge
    /// on a win or in PvP, and fills the statistics window. For story mode, Show(true) depends on
    /// this having stored the reward list first.
    /// </summary>
    public void Set(bool isWin, List<noblesse.Common.HeroExpInfo> hero_exp_list, List<noblesse.Common.ItemInfo> reward_list, int totalHeroExp, int totalActExp)
    {
        DungeonMode currentMode = Singleton<WorldData>.Instance.m_playerData.m_StageData.CurMode;
        SetDungeonRewardUI(currentMode, isWin);
        
        bool isPvp = currentMode.Equals(DungeonMode.PVP_MODE);
        bool isStory = currentMode.Equals(DungeonMode.STORY_MODE);
        // In story mode the experience panel shows only on a win; other modes always hide it and
        // hide the reward backgrounds for friend battles.
        if(isStory)
        {
            NGUITools.SetActive(m_expObj.gameObject, isWin);
        }
        else
        {
            NGUITools.SetActive(m_expObj.gameObject, false);
            NGUITools.SetActive(m_rewardBackObj.gameObject, Singleton<WorldData>.Instance.m_playerData.m_StageData.IsFriendBattle ? false : true);
            NGUITools.SetActive(m_rewardUnderBackObj.gameObject, Singleton<WorldData>.Instance.m_playerData.m_StageData.IsFriendBattle ? false : true);
        }

        NGUITools.SetActive(m_starObj.gameObject, (isStory && isWin) ? true : false);
        NGUITools.SetActive(m_rewardObj.gameObject, (isStory && !isWin) ? false : true);
        // Resets the banner to the win style; for story mode the ribbon text is cleared because
        // the stars and lose artwork carry the result instead.
        m_rewardObj.transform.Find("Sprite").GetComponent<UISprite>().spriteName = "Dun_Result_Win";
        m_rewardObj.transform.Find("Sprite/Result").GetComponent<UISprite>().spriteName = (isStory) ? string.Empty : "Text_Result_Win";
        
        NGUITools.SetActive(m_loseObj.gameObject, (!isWin && isStory));
        NGUITools.SetActive(m_statisticsButton.gameObject, isStory);

        // PvP updates the experience views even after a loss, unlike the other modes.
        if (isWin || isPvp)
        {
            m_hero_exp_list = hero_exp_list;
            m_reward_list = reward_list;

            for (int i = 0; i < m_charSlot.Length; i++)
            {
                // When the server reports no hero experience, the map's rewardAccountExp is shown
                // instead.
                if(totalHeroExp > 0)
                {
                    m_charSlot[i].UpdateSlot(totalHeroExp);
                }
                else
                {
                    m_charSlot[i].UpdateSlot(DungeonManager.Instance.MapManager.GetMapInfo().rewardAccountExp);
                }
            }
            
            // 경험치
            int userLevel       = Singleton<WorldData>.Instance.m_playerData.Level;
            int userExp         = Singleton<WorldData>.Instance.m_playerData.Exp;
            int userMaxExp      = Singleton<WorldData>.Instance.m_tableLoader.GetAccountTableData(userLevel).maxExp;

            m_userLevel.text    = new StringBuilder("Lv.").Append(userLevel).ToString();

            if(totalActExp > 0)
            {
                m_userExp.text      = new StringBuilder("+").Append(totalActExp.IntToStrBySpecificCulture()).ToString();
            }
            else
            {
                m_userExp.text      = new StringBuilder("+").Append(0).ToString();
            }

            // A zero max experience would make the division produce a non-finite value, so the
            // gauge is forced to empty.
            if(0 == userMaxExp)
            {
                m_userExpGauge.fillAmount   = 0f;
                m_userExpRate.text          = "0%";
            }
            else
            {
                // Gauge fill is the fraction of the current level; for example, 450 of 1000 gives
                // 0.45 and "45.00%".
                float rate                  = (float)userExp / (float)userMaxExp;    
                m_userExpGauge.fillAmount   = rate;
                m_userExpRate.text = new StringBuilder((rate * 100f).ToString("N2")).Append("%").ToString();
            }
        }
        else if(!isStory)
        {
            transform.Find("WinText").GetComponent<UISprite>().spriteName = "Text_Fail";
        }

        m_statisticsWindow.SetData();
        // Outside story mode the statistics open at once; story mode opens them only through the
        // statistics button.
        if (!isStory)
        {
            m_statisticsWindow.Show();
        }
    }

    /// <summary>
    /// Activates the window and starts the presentation: on a win it reveals story rewards, plays
    /// the stars and opens the level-up window when the account level rose since entry; a loss only
    /// plays the fail sound.
    /// </summary>
    public void Show(bool isWin)
    {
        NGUITools.SetActive(gameObject, true);

        if (isWin)
        {
            if (Singleton<WorldData>.Instance.m_playerData.m_StageData.CurMode.Equals(DungeonMode.STORY_MODE))
            {
                // 아이템 등록
                SetRewardList();
            }

            // 연출
            StartCoroutine(StartStarEffect());

            

            // 레벨업
            if (DungeonManager.Instance.EntryLevel < Singleton<WorldData>.Instance.m_playerData.Level)
            {
                // The level-up window is created lazily and reused, the same way as in
                // GetLevelupWindow.
                if (null == m_levelupWindow)
                {
                    m_levelupWindow = ResourcesLoader.InstantiateAndReAssignShader("UI/Dungeon/LevelupWindow").GetComponent<UILevelupWindow>();
                    m_levelupWindow.Init(this);
                }
                m_levelupWindow.Show(DungeonManager.Instance.EntryLevel, Singleton<WorldData>.Instance.m_playerData.Level);
            }
            Singleton<SoundManager>.Instance.PlayUISound("ui_stageclear", 0.0f, 1f);
        }
        else
        {
            Singleton<SoundManager>.Instance.PlayUISound("ui_stagefail", 0.0f, 1f);
        }
    }

    /// <summary>
    /// Clears and hides every reward slot, then fills them from the stored reward list. When the
    /// map grants gold, the last list entry is taken as the gold amount and removed before the
    /// slots are filled.
    /// </summary>
    private void SetRewardList()
    {
        for (int i = 0; i < m_rewardList.Count; ++i)
        {
            m_rewardList[i].SetItemData(null, false, false, true);
            NGUITools.SetActive(m_rewardList[i].gameObject, false);
        }

        if (m_reward_list != null && m_reward_list.Count > 0)
        {
            // 분리
            if (DungeonManager.Instance.MapManager.GetMapInfo().rewardGold > 0)
            {
                // For example, a list of A, B and a gold entry of 300 shows 300 in the gold label
                // and leaves A and B for the slots.
                string stage_gold = Util.IntToStrBySpecificCulture(m_reward_list[m_reward_list.Count - 1].item_cnt);
                m_goldRewardLabel.text = Util.CombineString(new string[] { stage_gold });
                // The play time label is only filled on this branch; maps without gold keep
                // whatever text it already had.
                m_playTimeLabel.text = Util.GetTimeStringHHMMSS((int)DungeonManager.Instance.GetPlayTime());
                m_reward_list.RemoveAt(m_reward_list.Count - 1);
            }
            else
            {
                m_goldRewardLabel.text = "0";
            }

            List<int> rewardIndexList = Singleton<WorldData>.Instance.m_playerData.GetStoryRewardList();
            for (int i = 0; i < m_reward_list.Count; ++i)
            {
                // A missing list, a short list or a non-positive entry gives box index 0, which
                // reveals the reward at once instead of showing a box first.
                int boxIndex = (rewardIndexList == null || i >= rewardIndexList.Count || rewardIndexList[i] <= 0) ? 0 : rewardIndexList[i];
                // Entries beyond the four slots are skipped.
                if (m_rewardList.Count > i)
                {
                    NGUITools.SetActive(m_rewardList[i].gameObject, true);
                    StartCoroutine(SetSlot(i, m_reward_list[i], boxIndex));
                }
            }
            // The story reward box list is cleared once it has been read, so a later result does
            // not reuse it.
            Singleton<WorldData>.Instance.m_playerData.SetStoryRewardList(null);
        }
        else
        {
            m_goldRewardLabel.text = "0";
        }
    }

    /// <summary>
    /// When boxIndex is positive, shows that box item with amount 1, waits 2.0 + 0.3 × slotIndex
    /// seconds (slot 2 waits 2.6 s), attaches a reveal effect to the slot, and then shows the real
    /// reward; otherwise it shows the reward at once.
    /// </summary>
    IEnumerator SetSlot(int slotIndex, ItemInfo itemInfo, int boxIndex)
    {
        if (boxIndex > 0)
        {
            ItemData dummyData = new ItemData(boxIndex);
            dummyData.amount = 1;
            m_rewardList[slotIndex].SetItemData(dummyData, false, false, true);
            yield return new WaitForSeconds(2.0f + 0.3f * slotIndex);
            
            GameObject effect = ResourcesLoader.InstantiateAndReAssignShader("Effect/DungeonEffect/Slot_Reward");
            UIParticle uiParticle = effect.AddComponent<UIParticle>();
            uiParticle.BackWidget = transform.Find("Reward/dummy").GetComponent<UISprite>();
            // The effect is parented to the slot after being given a UIParticle back widget, then
            // its local scale and position are reset to the slot's origin.
            effect.transform.parent = m_rewardList[slotIndex].transform;
            effect.transform.localScale = Vector3.one;
            effect.transform.localPosition = Vector3.zero;
        }
        if (itemInfo.is_character)
        {
            CharData c = new CharData(itemInfo);
            m_rewardList[slotIndex].SetCharData(c,false,false,false,false);
        }
        else
        {
            ItemData item = new ItemData(itemInfo.item_id);
            item.amount = itemInfo.item_cnt;
            m_rewardList[slotIndex].SetItemData(item, false, false, true);
        }
    }

    /// <summary>
    /// Hides all three stars, then animates one per earned star: each grows from three times size
    /// to normal while rotating 180 degrees over 0.3 s, then its effect appears, then a 0.2 s
    /// pause. Two stars take about 1.0 s before the fire effect starts.
    /// </summary>
    IEnumerator StartStarEffect()
    {
        int starCount = (int)DungeonManager.Instance.StarCount;

        // 모두끔
        for (int i = 0; i < 3; ++i)
        {
            string path             = "Back" + i + "/Star";
            UISprite starImage      = m_starObj.Find(path).GetComponent<UISprite>();
            NGUITools.SetActive(starImage.gameObject, false);
        }

        // 활성화
        for (int i = 0; i < 3; ++i)
        {
            // Only the first starCount stars are shown; a count above three still shows three, and
            // zero shows none while the fire effect still starts.
            bool isShow = (i <= starCount - 1);
            if(isShow)
            {
                string path             = "Back" + i + "/Star";
                UISprite starImage      = m_starObj.Find(path).GetComponent<UISprite>();
                NGUITools.SetActive(starImage.gameObject, true);
                starImage.transform.localScale = new Vector3(3.0f, 3.0f, 1.0f);

                Hashtable scaleHash = new Hashtable();
                scaleHash.Add("scale", Vector3.one);
                scaleHash.Add("islocal", true);
                scaleHash.Add("time", 0.3f);
                scaleHash.Add("easetype", iTween.EaseType.easeInQuad);
                iTween.ScaleTo(starImage.gameObject, scaleHash);

                Hashtable rotHash = new Hashtable();
                rotHash.Add("z", -180.0f);
                rotHash.Add("time", 0.3f);
                rotHash.Add("islocal", true);
                rotHash.Add("easetype", iTween.EaseType.easeInQuad);
                iTween.RotateAdd(starImage.gameObject, rotHash);

                yield return new WaitForSeconds(0.3f);
                m_starEffect[i].SetActive(true);

                yield return new WaitForSeconds(0.2f);
            }
        }

        m_fireEffect.gameObject.SetActive(true);
        // 에픽 연출
        if (starCount >= 3)
        {
            if (Singleton<WorldData>.Instance.m_playerData.m_StageData.CurMode.Equals(DungeonMode.STORY_MODE) || 
                Singleton<WorldData>.Instance.m_playerData.m_StageData.CurMode.Equals(DungeonMode.TOWER_MODE))
            {
                m_starBackEffect.gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Re-enables the main button; no code in this class disables it.
    /// </summary>
    public void ShowMainButton()
    {
        m_mainButton.isEnabled = true;
    }
    #region Member Functions
    private void OnClickStatistics()
    {
        m_statisticsWindow.Show();
    }

    /// <summary>
    /// Sets the review flag when its conditions hold, then returns to the lobby with no
    /// reservation.
    /// </summary>
    private void OnClickMain()
    {
        CheckReviewPopup();

        DungeonManager.Instance.UIManager.GoToMain(LOBBY_RESERVATION_UI_TYPE.NONE);
    }

    /// <summary>
    /// Returns to the lobby with the stage list for the current mode reserved; only story mode also
    /// checks the review prompt. Unknown modes are logged and the window stays open.
    /// </summary>
    private void OnClickSelect()
    {
        switch (Singleton<WorldData>.Instance.m_playerData.m_StageData.CurMode)
        {
        // 스토리
        case DungeonMode.STORY_MODE:
            CheckReviewPopup();

            DungeonManager.Instance.UIManager.GoToMain(LOBBY_RESERVATION_UI_TYPE.DUNGEON_STORY_STAGE);
            break;
        case DungeonMode.TOWER_MODE:
            DungeonManager.Instance.UIManager.GoToMain(LOBBY_RESERVATION_UI_TYPE.DUNGEON_TOWER_STAGE);
            break;
        case DungeonMode.SECRET_MODE:
            DungeonManager.Instance.UIManager.GoToMain(LOBBY_RESERVATION_UI_TYPE.DUNGEON_SECRET_STAGE);
            break;
        case DungeonMode.PVP_MODE:
            DungeonManager.Instance.UIManager.GoToMain(LOBBY_RESERVATION_UI_TYPE.DUNGEON_PVP_STAGE);
            break;
        case DungeonMode.DAILY_MODE:
            DungeonManager.Instance.UIManager.GoToMain(LOBBY_RESERVATION_UI_TYPE.DUNGEON_DAILY_STAGE);
            break;
		case DungeonMode.EVENT_MODE:
			DungeonManager.Instance.UIManager.GoToMain(LOBBY_RESERVATION_UI_TYPE.DUNGEON_EVENTMAP);
			break;
        case DungeonMode.WAVE_MODE:
            DungeonManager.Instance.UIManager.GoToMain(LOBBY_RESERVATION_UI_TYPE.DUNGEON_WAVE_STAGE);
            break;
        case DungeonMode.RAID_MODE:
            DungeonManager.Instance.UIManager.GoToMain(LOBBY_RESERVATION_UI_TYPE.DUNGEON_GUILDRAID_STAGE);
            break;
        case DungeonMode.CHAOS_MODE:
            DungeonManager.Instance.UIManager.GoToMain(LOBBY_RESERVATION_UI_TYPE.DUNGEON_CHAOS_STAGE);
            break;
        case DungeonMode.GUILD_BATTLE_MODE:
            DungeonManager.Instance.UIManager.GoToMain(LOBBY_RESERVATION_UI_TYPE.DUNGEON_GUILD_BATTLE_STAGE);
            break;
        case DungeonMode.POWER_WARFARE_MODE:
            DungeonManager.Instance.UIManager.GoToMain(LOBBY_RESERVATION_UI_TYPE.DUNGEON_POWER_WARFARE);
            break;
        case DungeonMode.WORLD_BOSS_MODE:
            DungeonManager.Instance.UIManager.GoToMain(LOBBY_RESERVATION_UI_TYPE.DUNGEON_WORLDBOSS_MAP);
            break;
        default:
            Debuger.Log("undefined type :: " + Singleton<WorldData>.Instance.m_playerData.m_StageData.CurMode);
            break;
        }
    }

    /// <summary>
    /// Sets showReview only for story mode, on maps with tableIndex 40 or above, and only while the
    /// isShowReviewPopup preference is false; this method never writes that preference.
    /// </summary>
    private void CheckReviewPopup()
    {
        if (!Singleton<WorldData>.Instance.m_playerData.m_StageData.CurMode.Equals(DungeonMode.STORY_MODE))
            return;

        if (DungeonManager.Instance.MapManager.GetMapInfo().tableIndex < 40)
            return;

        if (BetterPlayerPrefs.GetBool("isShowReviewPopup", false) == true)
            return;

        Singleton<WorldData>.Instance.m_currentUi.showReview = true;
    }

    /// <summary>
    /// Time scale is reset to normal before leaving; the reservation comes from DungeonManager's
    /// mode rather than from the stage data's CurMode.
    /// </summary>
    private void OnClickReplay()
    {
        Time.timeScale = 1f;

        DungeonManager.Instance.UIManager.GoToMain(Singleton<WorldData>.Instance.m_playerData.m_StageData.GetReservationTypeFromDungeonMode(DungeonManager.Instance.Mode));
    }

    /// <summary>
    /// Only story and tower can advance. A nextIndex of zero or less shows a toast and stays here;
    /// otherwise the next stage is stored as the recent stage, so the lobby opens on it.
    /// </summary>
    private void OnClickNext()
    {
        if ( DungeonManager.Instance.Mode.Equals(DungeonMode.STORY_MODE) || DungeonManager.Instance.Mode.Equals(DungeonMode.TOWER_MODE) )
        {
            int idx    = DungeonManager.Instance.MapManager.GetMapInfo().nextIndex;
            if (idx <= 0)
            {
                CommonMsgBox.ShowToastMessageByStringKey("StoryExcept.01");
                return;
            }

            Time.timeScale = 1f;
            Singleton<WorldData>.Instance.m_playerData.m_StageData.CurMode = DungeonManager.Instance.Mode;
            Singleton<WorldData>.Instance.m_playerData.m_StageData.SetRecentInfo(DungeonManager.Instance.Mode, idx);
            DungeonManager.Instance.UIManager.GoToMain(Singleton<WorldData>.Instance.m_playerData.m_StageData.GetReservationTypeFromDungeonMode(DungeonManager.Instance.Mode));
        }
    }

    /// <summary>
    /// Leaves for the character info screen.
    /// </summary>
    private void OnClickGotoCharacter()
    {
        DungeonManager.Instance.UIManager.GoToMain(LOBBY_RESERVATION_UI_TYPE.CHARACTER_INFO);
    }

    /// <summary>
    /// Leaves for the ruby shop screen.
    /// </summary>
    private void OnClickGotoShop()
    {
        DungeonManager.Instance.UIManager.GoToMain(LOBBY_RESERVATION_UI_TYPE.SHOP_RUBY);
    }

    /// <summary>
    /// Back-key style exit. Friend PvP goes straight to the main lobby; in story mode an open
    /// statistics or level-up window is closed first and the result screen stays. Every other case
    /// goes through OnClickSelect.
    /// </summary>
    public void OnClickEscape(noblesse.Define.DungeonMode mode)
    {
        bool isGotoStage = true;

        if (mode.Equals(DungeonMode.PVP_MODE) && Singleton<WorldData>.Instance.m_playerData.m_StageData.IsFriendBattle)
        {
            OnClickFriendBattleMain();
            isGotoStage = false;
        }
        else if(mode.Equals(noblesse.Define.DungeonMode.STORY_MODE))
        {
            if (null != m_statisticsWindow && m_statisticsWindow.gameObject.activeSelf)
            {
                NGUITools.SetActive(m_statisticsWindow.gameObject, false);
                isGotoStage = false;
            }
            else if (null != m_levelupWindow && m_levelupWindow.gameObject.activeSelf)
            {
                m_levelupWindow.OnClickClose();
                isGotoStage = false;
            }
        }

        if (isGotoStage)
        {
            OnClickSelect();
        }
    }

    /// <summary>
    /// Creates the level-up window on first use and returns the same instance afterwards, so Show
    /// and callers share one window.
    /// </summary>
    public UILevelupWindow GetLevelupWindow()
    {
        if (null == m_levelupWindow)
        {
            m_levelupWindow = ResourcesLoader.InstantiateAndReAssignShader("UI/Dungeon/LevelupWindow").GetComponent<UILevelupWindow>();
            m_levelupWindow.Init(this);
        }
        return m_levelupWindow;
    }

    public UIStatisticsWindow GetStatisticWindow()
    {
        return m_statisticsWindow;
    }


    #endregion
}
