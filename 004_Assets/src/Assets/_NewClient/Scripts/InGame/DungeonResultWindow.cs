/*
 * Runs the end-of-dungeon result screen: a win effect followed by a result popup. Each ShowResult
 * entry point passes exp and reward data to ShowResult, which fills the popup, closes chat and
 * calls ShowEffect, and then hands mode-specific data to the popup. ShowEffect either plays the
 * win effect, whose finish callback opens the popup, or opens the popup right away for losses and
 * friendly PvP battles. Init must run once first, since every other method uses the children it
 * caches.
 */
using static noblesse.Define;
using System.Collections.Generic;
using UnityEngine;

public class DungeonResultWindow : MonoBehaviour
{
    GameObject m_Black = null;
    UIResultEffect m_effect = null;
    UIDungeonResult m_popup = null;

    /// <summary>
    /// Kept so that ShowPopup, reached later through the parameterless effect callback, knows the
    /// outcome.
    /// </summary>
    bool m_isWin = false;
    bool m_isShowStar;


    public void Init()
    {
        m_Black = transform.Find("Background").gameObject;
        m_effect = transform.Find("ResultEffect").GetComponent<UIResultEffect>();
        // OnFinishEffect is registered here; it is how a win reaches the popup after the effect
        // ends.
        m_effect.Init(OnFinishEffect);
        m_popup = transform.Find("Window").GetComponent<UIDungeonResult>();
        m_popup.Init();
        // The window and both of its parts start hidden until a result arrives.
        gameObject.SetActive(false);
        AllClose();
    }

    // 인던 결과창 모두 종료
    void AllClose()
    {
        NGUITools.SetActive(m_effect.gameObject, false);
        NGUITools.SetActive(m_popup.gameObject, false);
    }

    // 인던 스토리 결과창 보여주기
    public void ShowResultStory(bool isWin, noblesse.Packet.EndStoryStage.Ack endData, int starCnt)
    {
        // Only story and tutorial results pass hero exp lists and the total hero and act exp.
        ShowResult(isWin, endData.hero_exp_list, endData.reward_list, endData.total_hero_exp, endData.total_act_exp);
    }

    // 인던 튜토리얼 결과창 보여주기
    public void ShowResultTutorial(bool isWin, noblesse.Packet.TutorialStageEnd.Ack endData, int starCnt)
    {
        ShowResult(isWin, endData.hero_exp_list, endData.reward_list, endData.total_hero_exp, endData.total_act_exp);
    }

    // 인던 던전 결과창 보여주기
    public void ShowResultDaily(bool isWin, noblesse.Packet.EndDailyDungeon.Ack endData)
    {
        // A missing ack still shows the screen with no rewards, and the ack, null or not, is still
        // handed to the popup.
        if (null == endData)
        {
            ShowResult(isWin, null, null);
        }
        else
        {
            ShowResult(isWin, null, endData.reward_list);
        }

        // Runs after ShowResult, so on the paths where ShowEffect opens the popup at once, this
        // info is set after the popup is shown.
        m_popup.SetDailyInfo(isWin, endData);
    }

    //인던  이벤트 던전  결과창 보여주기
    public void ShowResultEvnetMap(bool isWin, noblesse.Packet.EventStageEnd.Ack endData)
    {
        if (null == endData)
        {
            ShowResult(isWin, null, null);
        }
        else
        {
            ShowResult(isWin, null, endData.reward_list);
        }

        m_popup.SetEvnetInfo(isWin, endData);
    }

    //인던  비밀 던전  결과창 보여주기
    public void ShowResultSecret(bool isWin, noblesse.Packet.EndSecretDungeon.Ack endData)
    {
        if (null == endData)
        {
            ShowResult(isWin, null, null);
        }
        else
        {
            ShowResult(isWin, null, endData.reward_list);
        }

        m_popup.SetSecretInfo(isWin, endData);
    }

    // 인던 웨이브 던전  결과창 보여주기.
    public void ShowResultWave(bool isWin, noblesse.Packet.EndWaveDungeon.Ack endData, int score, float time, int wave)
    {
        // The best score comes from stored player data; the ack only supplies honor points here.
        int bestscore = Singleton<WorldData>.Instance.m_playerData.nowWaveDungeonData.cur_info.wave_score;
        ShowResult(isWin, null, null);
        m_popup.SetWaveInfo(wave, time, bestscore, score, endData.honor_point);
    }

    public void ShowResultTower(bool isWin, noblesse.Packet.EndTowerDungeon.Ack endData, bool isPost)
    {
        if (null == endData)
        {
            ShowResult(isWin, null, null);
        }
        else
        {
            ShowResult(isWin, null, endData.reward_list);
        }

        m_popup.SetTowerInfo(isWin, endData, isPost);
    }

    // PvP 던전 결과창 보여주기
    public void ShowResultPvp(bool isWin, int totalRank, int resultRp, int honorPoint)
    {
        // The modes from here on pass no exp or reward lists; their results reach the popup only
        // through the Set…Info call that follows.
        ShowResult(isWin, null, null);
        m_popup.SetPvpInfo(isWin, totalRank, resultRp, honorPoint);
    }

    public void ShowResultFierceBattle(bool isWin, int winCount, int loseCount, int honorPoint, int blasonPoint, int rank, int score)
    {
        ShowResult(isWin, null, null);
        m_popup.SetFierceBattleInfo(isWin, winCount, loseCount, honorPoint, blasonPoint, rank, score);
    }

    public void ShowResultGuildRaid(bool isWin, int totalDamage, long stackDamage, int guildCoin)
    {
        ShowResult(isWin, null, null);
        m_popup.SetGuildRaidInfo(isWin, totalDamage, stackDamage, guildCoin);
    }

    public void ShowResultGuildPVP(bool isWin, string colectScore, int totalScore, int beforeHP, int curHP)
    {
        ShowResult(isWin, null, null);
        m_popup.SetGuildPVPInfo(isWin, colectScore, totalScore, beforeHP, curHP);
    }

    public void ShowResultPowerWarfare(bool isWin, float buffRate, int winPoint, int getPoint, int areaIdx, int areaPoint, long totalPoint, int rewardIndex_ruby, ulong rewardCount_ruby, int rewardIndex_Blason, ulong rewardCount_Blason)
    {
        ShowResult(isWin, null, null);
        m_popup.SetPowerWarfareInfo(isWin, buffRate, winPoint, getPoint, areaIdx, areaPoint, totalPoint, rewardIndex_ruby, rewardCount_ruby, rewardIndex_Blason, rewardCount_Blason);
    }

    // 월드던전 결과창 보여주기
    public void ShowResultWorldDungeon(bool isWin, int rewardCount, bool isErr = false)
    {
        ShowResult(isWin, null, null);
        m_popup.SetWorldDungeonInfo(isWin, rewardCount, isErr);
    }

    // 월드보스 결과창 보여주기
    public void ShowResultWorldBoss(bool isWin, ulong totalDamage, long stackDamage, int guildCoin, bool isErr = false)
    {
        ShowResult(isWin, null, null);
        m_popup.SetWorldBossInfo(isWin, totalDamage, stackDamage, guildCoin, isErr);
    }

    // 결과창 보여주기
    public void ShowResult(bool isWin, List<noblesse.Common.HeroExpInfo> hero_exp_list, List<noblesse.Common.ItemInfo> reward_list, int heroExp = 0, int actExp = 0)
    {
        m_isWin = isWin;
        m_popup.Set(isWin, hero_exp_list, reward_list, heroExp, actExp);

        // 챗 관련 처리
        if (Singleton<ChattingManager>.isInit)
        {
            Singleton<ChattingManager>.Instance.Close();
        }

        ShowEffect(isWin);
    }

    //결과창에 메인버튼을 켜준다.
    public void ShowMainButton()
    {
        m_popup.ShowMainButton();
    }

    public void OnClickEscape(DungeonMode mode)
    {
        m_popup.OnClickEscape(mode);
    }

    void ShowEffect(bool isWin)
    {
        // Resets to a known state before picking a path: background on, effect and popup hidden,
        // window active.
        NGUITools.SetActive(m_Black, true);
        AllClose();
        gameObject.SetActive(true);

        // Friendly PvP battles skip the win effect and go straight to the popup, whatever the
        // outcome.
        if (DungeonMode.PVP_MODE.Equals(DungeonManager.Instance.Mode) && Singleton<WorldData>.Instance.m_playerData.m_StageData.IsFriendBattle.Equals(true))
        {
            ShowPopup();
        }
        else
        {
            if (isWin)
            {
                // On a win, the effect and the ui_wing sound play, and the popup waits for
                // OnFinishEffect.
                NGUITools.SetActive(m_effect.gameObject, true);
                m_effect.Show();
                Singleton<SoundManager>.Instance.PlayUISound("ui_wing");
            }
            else
            {
                ShowPopup();
            }
        }
    }

    void OnFinishEffect()
    {
        ShowPopup();
    }

    void ShowPopup()
    {
        // Activates the window again before showing the popup with the stored outcome, since this
        // is also reached from the effect callback.
        gameObject.SetActive(true);

        m_popup.Show(m_isWin);
    }

    /// <summary>
    /// The remaining members only forward to the popup, so callers reach its buttons and
    /// sub-windows through this window.
    /// </summary>
    public NoblessButton GetGoToMainButton()
    {
        return m_popup.m_mainButton;
    }

    public NoblessButton GetNextButton()
    {
        return m_popup.m_nextButton;
    }

    public UILevelupWindow GetLevelupWindow()
    {
        return m_popup.GetLevelupWindow();
    }

    public UIStatisticsWindow GetStatisticWindow()
    {
        return m_popup.GetStatisticWindow();
    }

    public bool IsMaxLevelCharacter()
    {
        return m_popup.IsMaxLevelCharacter();
    }
}
