/*
 * Runs the world boss lobby window. On init it creates the boss map, finds its labels and buttons,
 * and picks the dungeon type from the lobby reservation. Each draw asks the server for boss info
 * and for heroes already used. A success or hidden-mode info reply is written into the player's
 * shared world boss data. AfterServerDraw then fills the progress, level and season labels,
 * redraws the map and may play a cloud effect once. The isUsedEff flag and a level saved in player
 * prefs gate that effect, and closing the window clears the flag.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using System;
using noblesse;
using static noblesse.Packet;
using NetWork;
using NobDefine;

public class WindowWorldBoss : WindowBase
{
    private Transform m_transform;

    /// <summary>
    /// How long, in seconds, the cloud effect object stays active in StartEffctCo before it is
    /// hidden again.
    /// </summary>
    public readonly float CLOUD_EFFECT_TIME = 1.1f;
    /// <summary>
    /// True once SetEffect has run for this opening. It blocks any further cloud effect until Close
    /// or MsgBoxClose sets it back to false.
    /// </summary>
    public bool isUsedEff = false;
    private GameObject m_CloudEff;

    #region UI 컴포넌트
    [HideInInspector]
    public List<UILabel> m_lb_DungeonProcess = new List<UILabel>();
    private UILabel m_lb_DungueonLevel;
    private UILabel m_lb_ReamanTime;

    private UILabel m_lb_Season;
    private GameObject FreeSeasonObj;

    private NoblessButton m_btn_RewardInfo;
    private NoblessButton m_btn_RnaklInfo;
    private NoblessButton m_btn_Enter;

    private WorldBossMap m_WorldBossMap;
    #endregion

    /// <summary>
    /// Shared reference to the player's world boss data held by WorldData. Changes made here are
    /// seen by every other reader of that object.
    /// </summary>
    private WorldBossData m_WorldBossData;


    public WindowWorldBoss()
    {

    }
    public override void UiInit()
    {
        base.UiInit(); m_transform = transform;


        // This must run before the map's Init and before the dungeon type is set below, because
        // both read or write this reference.
        m_WorldBossData = Singleton<WorldData>.Instance.m_playerData.m_WorldBossData;

        UnityEngine.Object WorldBossMaoObject = ResourcesLoader.Load("UI/WorldBoss/WorldBossMap");
        GameObject mapObject = Instantiate(WorldBossMaoObject) as GameObject;
        // Parenting the map under this window and resetting its local position and scale puts the
        // map at the window's origin, at unit scale.
        mapObject.transform.parent = m_transform;
        mapObject.transform.localPosition = Vector3.zero;
        mapObject.transform.localScale = Vector3.one;

        m_WorldBossMap = mapObject.GetComponent<WorldBossMap>();
        m_WorldBossMap.Init(this);

        // Builds one progress label per dungeon type whose value is below WORLD_BOSS.
        // SetDungeonProgress reads indices 0, 1 and 2 by position, so those labels must exist in
        // the prefab under these paths.
        for (int i = 0; i < (int)NobDefine.WORLDBOSS_DUNGE0N_TYPE.WORLD_BOSS; i++)
        {
            string tmp_iTxt = i.ToString();
            m_lb_DungeonProcess.Add(m_transform.Find("WorldDungeonInfo/InfoItem_" + tmp_iTxt + "/lb_Progress_" + tmp_iTxt).GetComponent<UILabel>());
        }

        //던전레벨
        m_lb_DungueonLevel = m_transform.Find("LevelInfo/Text").GetComponent<UILabel>();

        //남은 시간
        m_lb_ReamanTime = m_transform.Find("RemainTime/lb_remainValue").GetComponent<UILabel>();

        //시즌입니다
        m_lb_Season = m_transform.Find("RemainTime/SeasonText").GetComponent<UILabel>();
        FreeSeasonObj = m_transform.Find("RemainTime/Free").gameObject;

        FreeSeasonObj.SetActive(false);

        //보상보기
        m_btn_RewardInfo = m_transform.Find("btnRewardInfo").GetComponent<NoblessButton>();
        // Each handler is given as a method name string, so the OnClick method names must stay in
        // step with these strings.
        m_btn_RewardInfo.setMethod(gameObject, "OnClickRewardInfo");

        //랭킹보기
        m_btn_RnaklInfo = m_transform.Find("btnRanklInfo").GetComponent<NoblessButton>();
        m_btn_RnaklInfo.setMethod(gameObject, "OnClickRankInfo");

        //입장
        m_btn_Enter = m_transform.Find("btnEnter").GetComponent<NoblessButton>();
        m_btn_Enter.setMethod(gameObject, "OnClickEnter");




        m_CloudEff = m_transform.Find("Effect").gameObject;
        m_CloudEff.SetActive(false);


        // Coming back from a world boss ready reservation preselects the boss itself. Any other
        // path starts with no dungeon chosen.
        if (Singleton<WorldData>.Instance.m_currentUi.reservationType == NobDefine.LOBBY_RESERVATION_UI_TYPE.DUNGEON_WORLDBOSS_READY)
        {
            m_WorldBossData.m_DungeonType = NobDefine.WORLDBOSS_DUNGE0N_TYPE.WORLD_BOSS;
        }
        else
        {
            //어떤 던전에 들어갈건지 체크하는 부분
            m_WorldBossData.m_DungeonType = NobDefine.WORLDBOSS_DUNGE0N_TYPE.NONE;
        }

        //월드보스 맵에서 이펙트를 다사용 하였는지
        isUsedEff = false;
    }
    /// <summary>
    /// Writes the first three dungeons' progress as percent text. The values are already scaled by
    /// 0.1 in SetWorldBossInfo, so a stored 73.5 shows as "73.5%".
    /// </summary>
    void SetDungeonProgress()
    {
        m_lb_DungeonProcess[0].text = m_WorldBossData.m_DungeonProgress[WORLDBOSS_DUNGE0N_TYPE.WORLD_DUNGE0N_1_DEAD_CNT].ToString() + "%";
        m_lb_DungeonProcess[1].text = m_WorldBossData.m_DungeonProgress[WORLDBOSS_DUNGE0N_TYPE.WORLD_DUNGE0N_2_TIME_ENDURE].ToString() + "%";
        m_lb_DungeonProcess[2].text = m_WorldBossData.m_DungeonProgress[WORLDBOSS_DUNGE0N_TYPE.WORLD_DUNGE0N_3_ALL_ENEMY_DEAD].ToString() + "%";
    }


    void OnClickRewardInfo()
    {
        LobbyUIManager.Instance.Open(UI_Type.WorldBossRewardInfo);
    }
    void OnClickRankInfo()
    {
        LobbyUIManager.Instance.Open(UI_Type.WorldBossRank);
    }
    protected override void Draw()
    {
        base.Draw();

        // Hides any cloud effect left over from an earlier draw before fresh server data arrives.
        m_CloudEff.SetActive(false);

        LobbyUIManager.Instance.topMenu.SetMode(ITEM_TYPE.Stamina_WorldBoss);
        m_btn_Enter.transform.Find("Label").GetComponent<UILabel>().text = LanguageManager.GetText("AreaWarTxt_16");
        // Both requests are sent on every draw. Only the info reply can lead to AfterServerDraw,
        // so the labels and the map refresh only after a success or hidden-mode answer.
        RequestBossWorldInfo();
        RequestBossWorldUseTImeInfo();
    }

    void AfterServerDraw()
    {
        SetDungeonProgress();

        //던전 레벨은 좀 임의로 처리를 함
        int tmp_level = Singleton<WorldData>.Instance.m_playerData.m_WorldBossData.m_DungueonLevel >= Constant.MAX_WORLD_BOSS_LEVEL ? Constant.MAX_WORLD_BOSS_LEVEL : Singleton<WorldData>.Instance.m_playerData.m_WorldBossData.m_DungueonLevel;
        m_lb_DungueonLevel.text = string.Format(LanguageManager.GetText("UiText_5648"), tmp_level);

        //시즌 정보
        SetSesonObj(m_WorldBossData.m_seasonInfo > 0);

        m_WorldBossMap.Draw();
        SetEffect();


    }


    void SetSesonObj(bool isSeason)
    {
        // The free object and the season label are toggled as opposites, so exactly one of them is
        // visible.
        FreeSeasonObj.SetActive(isSeason == false);
        m_lb_Season.gameObject.SetActive(isSeason);


        if (isSeason)
        {
            int seasonCount = 1;
            // Inside this branch isSeason is always true, so seasonCount always takes the stored
            // season number.
            seasonCount = isSeason ? (int)m_WorldBossData.m_seasonInfo : seasonCount;
            //시즌 라벨
            m_lb_Season.text = string.Format(LanguageManager.GetText("UiText_897"), seasonCount);


            //시간 정보
            m_lb_ReamanTime.fontSize = 28;
            // Indexes the finish-date table by the current month modulo 12. December (12) reads
            // index 0, and January through November read indices 1 to 11. The time left is that
            // entry minus now.
            TimeSpan dueTime = Util.SeasonFinishData()[(DateTime.Now.Month % 12)] - DateTime.Now;
            m_lb_ReamanTime.text = string.Format(LanguageManager.GetText("UiText_326"), Util.GetTimeToString(dueTime));
        }
        else
        {
            // Outside a season the remaining-time label shows a fixed text in a smaller font than
            // the countdown.
            m_lb_ReamanTime.fontSize = 21;
            m_lb_ReamanTime.text = LanguageManager.GetText("WorldBoss_40");
        }


    }

    //필드파워정보 초기화
    public void SetEffect(bool bossAppearEff = false)
    {
        if (!isUsedEff)
        {
            // Reads the level stored the last time the effect played, defaulting to 0. The effect
            // plays only when the current dungeon level differs from it, and the new level is then
            // saved so the same level does not play it again.
            int tmp_worldBossCheckLevel = BetterPlayerPrefs.GetInt(PlayerPrefsDefine.prefixWorldLevel, 0);
            if (m_WorldBossData.m_DungueonLevel != tmp_worldBossCheckLevel)
            {
                // StartCoroutine runs the coroutine up to its first yield right away, while
                // isUsedEff is still false, so the effect is shown. The flag is set to true only
                // after this call.
                StartCoroutine(StartEffctCo());
                BetterPlayerPrefs.SetInt(PlayerPrefsDefine.prefixWorldLevel, m_WorldBossData.m_DungueonLevel);
            }
        }
        // The flag is set even when no effect plays, so later SetEffect calls in this opening do
        // nothing.
        isUsedEff = true;
    }
    public IEnumerator StartEffctCo()
    {

        // The guard is checked only once, before the wait. Setting the flag to true during the
        // wait does not stop the effect from being hidden afterwards.
        if (!isUsedEff)
        {
            m_CloudEff.SetActive(true);

            yield return new WaitForSeconds(CLOUD_EFFECT_TIME);

            m_CloudEff.SetActive(false);
        }
    }




    #region 서버 응답부

    public void RequestBossWorldUseTImeInfo()
    {
        Req req = new Req();

        req.protocol = Protocol.name.WORLDBOSS_HERO_USED_TIME;

        Singleton<NetworkManager>.Instance.Send(req, ResponseBossWorldUseTImeInfo, ResponseBossWorldUseTImeInfo, true/* true:Api Delay section*/);
    }

    void ResponseBossWorldUseTImeInfo(Ack res)
    {
        if (res.result == Result.tag.SUCCESS)
        {
            WorldBossHeroUsedTime.Ack worldBossUsedTimeInfoAck = res.worldboss_hero_used_time;

            // The used-hero list is cleared on every success reply, so a reply with no ack or no
            // list leaves it empty.
            m_WorldBossData.m_lUsedChar_GroupID.Clear();

            if (worldBossUsedTimeInfoAck != null)
            {
                if (worldBossUsedTimeInfoAck.used_hero_list != null)
                {
                    for (int i = 0; i < worldBossUsedTimeInfoAck.used_hero_list.Count; i++)
                    {
                        // Skips hero ids already added, so a repeated id in the reply is stored
                        // only once.
                        if (m_WorldBossData.m_lUsedChar_GroupID.Contains(worldBossUsedTimeInfoAck.used_hero_list[i]) == false)
                        {
                            Debuger.Log(i + "  서버에서온 사용된  used_hero_list  " + worldBossUsedTimeInfoAck.used_hero_list[i]);
                            m_WorldBossData.m_lUsedChar_GroupID.Add(worldBossUsedTimeInfoAck.used_hero_list[i]);
                        }
                    }
                }
            }
        }
        else if (res.result == Result.tag.WORLDBOSS_ALREADY_CLEARED || res.result == Result.tag.WORLDBOSS_ALREADY_CLEARED)
        {
            // With a null target these boxes pass "CloseWindow" as the callback name, unlike the
            // info reply, which routes its error boxes to MsgBoxClose on this window.
            CommonMsgBox.ShowMsgBox("UiText_958", null, "CloseWindow");
        }
        else if (res.result == Result.tag.WORLDBOSS_NOT_ALREADY_DUNGEON_CLEARED || res.result == Result.tag.WORLDBOSS_NOT_ALREADY_DUNGEON_CLEARED || res.result == Result.tag.WORLDBOSS_NOT_ALREADY_DUNGEON_CLEARED)
        {
            CommonMsgBox.ShowMsgBox("WorldBoss_31", null, "CloseWindow");
        }
        else if (res.result == Result.tag.TICKET_LACK)
        {
            CommonMsgBox.ShowMsgBox("UiText_5639", null, "CloseWindow");
        }
        else
        {
            Singleton<NetworkManager>.Instance.OnHandleNetworkError(res);
        }
    }


    /// <summary>
    /// With bWorldBossComplete false, info must be non-null and its dungeon progress list must hold
    /// at least END entries. With true, info is ignored and a fully cleared state is written.
    /// </summary>
    void SetWorldBossInfo(bool bWorldBossComplete, WorldBossInfo.Ack info = null)
    {
        if (bWorldBossComplete == false)
        {
            m_WorldBossData.m_isWorldCleard = false;
            //월드보스 데미지정보 입력
            m_WorldBossData.m_WorldBossResultInfo.worldBossHP = info.boss_hp;


            //월드보스 정보 저장
            m_WorldBossData.m_WorldBossRecordInfo.worldDungeonPartiCnt = info.dungeon_enter_count;
            m_WorldBossData.m_WorldBossRecordInfo.worldBossPartiCnt = info.boss_enter_count;
            m_WorldBossData.m_WorldBossRecordInfo.worldBossDamageCnt = info.boss_accurue_damage;

            m_WorldBossData.m_seasonInfo = info.season;

            m_WorldBossData.m_DungueonLevel = info.level;

            // 월드보스 진행상황 정보
            for (int i = 0; i < (int)WORLDBOSS_DUNGE0N_TYPE.END; i++)
            {
                Debuger.Log("-------------------------------------------------------------");
                Debuger.Log("월드보스 던전 : " + ((WORLDBOSS_DUNGE0N_TYPE)i));
                Debuger.Log("-------------------------------------------------------------");
                Debuger.Log("월드보스 던전별 진행율 서버값 :" + info.dungeon_progress_list[i]);
                // Server progress is in tenths of a percent, so a raw 735 becomes 73.5.
                m_WorldBossData.m_DungeonProgress[(WORLDBOSS_DUNGE0N_TYPE)i] = (float)info.dungeon_progress_list[i] * 0.1f;
                Debuger.Log("월드보스 던전별 진행율 클라값 : " + m_WorldBossData.m_DungeonProgress[(WORLDBOSS_DUNGE0N_TYPE)i]);

            }
            // When the boss still has HP but its progress rounds to zero or less, progress is
            // raised to 0.1. This keeps a started boss from reading as zero.
            if (m_WorldBossData.m_DungeonProgress[NobDefine.WORLDBOSS_DUNGE0N_TYPE.WORLD_BOSS] <= 0.0f && m_WorldBossData.m_WorldBossResultInfo.worldBossHP > 0)
            {
                m_WorldBossData.m_DungeonProgress[NobDefine.WORLDBOSS_DUNGE0N_TYPE.WORLD_BOSS] = 0.1f;
            }

            //월드보스 던전별 스코어
            m_WorldBossData.m_WorldBossRecordInfo.worldDungeonScore = new List<float>();
            if (info.dungeon_score_list != null)
            {
                for (int i = 0; i < info.dungeon_score_list.Count; i++)
                {
                    m_WorldBossData.m_WorldBossRecordInfo.worldDungeonScore.Add(0);
                    m_WorldBossData.m_WorldBossRecordInfo.worldDungeonScore[i] = (float)info.dungeon_score_list[i] * 0.1f;
                }
            }

        }
        else
        {
            m_WorldBossData.m_isWorldCleard = true;

            //최대 레벨 51로 조정
            m_WorldBossData.m_DungueonLevel = 51;
            m_WorldBossData.m_WorldBossResultInfo.worldBossHP = 0;

            for (int i = 0; i < (int)WORLDBOSS_DUNGE0N_TYPE.NONE; i++)
            {
                m_WorldBossData.m_DungeonProgress[(WORLDBOSS_DUNGE0N_TYPE)i] = 0;
            }

            m_WorldBossData.m_WorldBossRecordInfo.worldDungeonScore = new List<float>();

            for (int i = 0; i < (int)WORLDBOSS_DUNGE0N_TYPE.NONE; i++)
            {
                m_WorldBossData.m_WorldBossRecordInfo.worldDungeonScore.Add(0);
            }
        }
    }

    public void RequestBossWorldInfo()
    {
        Req req = new Req();

        req.protocol = Protocol.name.WORLDBOSS_INFO;

        Singleton<NetworkManager>.Instance.Send(req, ResponseBossWorldInfo, ResponseBossWorldInfo, true/* true:Api Delay section*/);
    }

    void ResponseBossWorldInfo(Ack res)
    {
        Debuger.Log("ResponseBossWorldInfo  res.result : " + res.result);

        if (res.result == Result.tag.SUCCESS)
        {
            WorldBossInfo.Ack eventModeInfoAck = res.worldboss_info;

            // The ticket count from the reply becomes the world boss stamina, with a fixed
            // maximum, before the top menu shows it.
            ActionPointInfo actionPotionInfo = new ActionPointInfo();

            actionPotionInfo.curCount = eventModeInfoAck.world_ticket;
            actionPotionInfo.maxCount = Constant.MAX_WORLDBOSS_TICKET;

            Debuger.Log("월드던전 깨고나서 서버에서 받는 월드티겟 수  :  " + actionPotionInfo.curCount);


            Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.SetActionPointData(ITEM_TYPE.Stamina_WorldBoss, actionPotionInfo);

            // The data must be stored before AfterServerDraw, which reads the progress, level and
            // season from it.
            SetWorldBossInfo(false, eventModeInfoAck);

            AfterServerDraw();
        }
        else if (res.result == Result.tag.WORLD_BOSS_HIIDEN)  //월드보스의 시크릿모드
        {
            //시크릿 만큼클리어함으로 시크릿모드를 위하여 더 도전 해달라는 메세지
            if (m_WorldBossData.m_isWorldCleard == false)
            {
                CommonMsgBox.ShowMsgBox(LanguageManager.GetText("WorldBoss_34"), null, "CloseWindow");
            }

            SetWorldBossInfo(true);

            AfterServerDraw();
        }
        else if (res.result == Result.tag.WORLDBOSS_NOT_ALREADY_DUNGEON_CLEARED || res.result == Result.tag.WORLDBOSS_NOT_ALREADY_DUNGEON_CLEARED || res.result == Result.tag.WORLDBOSS_NOT_ALREADY_DUNGEON_CLEARED)
        {
            CommonMsgBox.ShowMsgBox(LanguageManager.GetText("WorldBoss_31"), this.gameObject, "MsgBoxClose");
        }

        else if (res.result == Result.tag.WORLDBOSS_ALREADY_CLEARED)
        {
            CommonMsgBox.ShowMsgBox(LanguageManager.GetText("WorldBoss_32"), this.gameObject, "MsgBoxClose");
        }
        else if (res.result == Result.tag.LOW_LEVEL)
        {
            CommonMsgBox.ShowMsgBox(LanguageManager.GetText("WorldBoss_35"), this.gameObject, "MsgBoxClose");
        }
        else
        {
            Singleton<NetworkManager>.Instance.OnHandleNetworkError(res);
        }
    }
    #endregion

    /// <summary>
    /// Closes the message box and resets the effect state. It then closes this window and reserves
    /// SelectExtraMode as the next lobby UI.
    /// </summary>
    void MsgBoxClose()
    {
        CommonMsgBox.close();

        m_CloudEff.SetActive(false);
        isUsedEff = false;
        LobbyUIManager.Instance.CloseWindow();
        LobbyUIManager.Instance.SetReservationUI(NobDefine.UI_Type.SelectExtraMode);
    }


    /// <summary>
    /// 닫힐 때 이펙트 초기화
    /// </summary>
    public override void Close()
    {
        // Resetting isUsedEff here lets the cloud effect be considered again the next time the
        // window opens.
        base.Close();
        m_CloudEff.SetActive(false);
        isUsedEff = false;
    }


    #region UILabel 텍스트 변경
    /// <summary>
    /// Sets the enter button text for the chosen dungeon type. NONE uses the plain enter text, and
    /// each dungeon or the boss fills its stage title into a shared format. Any other value leaves
    /// the text empty.
    /// </summary>
    public void SetLabel(NobDefine.WORLDBOSS_DUNGE0N_TYPE type)
	{
		string text = string.Empty;
		switch (type)
		{
		case WORLDBOSS_DUNGE0N_TYPE.NONE:
			text= LanguageManager.GetText("AreaWarTxt_16");
			break;
		case WORLDBOSS_DUNGE0N_TYPE.WORLD_DUNGE0N_1_DEAD_CNT:
			text = string.Format(LanguageManager.GetText("AreaWarTxt_17"), LanguageManager.GetText("StageTitle.11001"));
			break;
		case WORLDBOSS_DUNGE0N_TYPE.WORLD_DUNGE0N_2_TIME_ENDURE:
			text = string.Format(LanguageManager.GetText("AreaWarTxt_17"), LanguageManager.GetText("StageTitle.11002"));
			break;
		case WORLDBOSS_DUNGE0N_TYPE.WORLD_DUNGE0N_3_ALL_ENEMY_DEAD:
			text = string.Format(LanguageManager.GetText("AreaWarTxt_17"), LanguageManager.GetText("StageTitle.11003"));
			break;
		case WORLDBOSS_DUNGE0N_TYPE.WORLD_BOSS:
			text = string.Format(LanguageManager.GetText("AreaWarTxt_17"), LanguageManager.GetText("StageTitle.11004"));
			break;
		default:
			break;
		}

		m_btn_Enter.transform.Find ("Label").GetComponent<UILabel> ().text = text;
	}
	#endregion

}
