/*
 * Stage grid for the story act held in CurStoryActPage, with page buttons and a star-reward bar.
 * Draw needs the act's clear list: when it is not cached, Draw sends one CLEAR_STAGE_LIST request
 * and returns. The reply caches the list and calls Draw again, which then enables stage buttons up
 * to the last reached map, sets each button's stars and fills the star slider. Page buttons change
 * CurStoryActPage, clamp it with LimitNumber and redraw. A stage button records its map as the
 * recent story stage and opens StageInfo.
 */
using UnityEngine;
using System.Collections.Generic;
using static noblesse.Define;
using noblesse;

public class WindowSelectStage : WindowBase
{
	private UIButton m_btnBefore;
	private UIButton m_btnNext;
	private NoblessButton m_btnOpenActRewardPopup;

	private List<StageButton> m_btns;

	// 스타 레이블
	private UILabel m_lbTotalStar;
	// 스타 슬라이더
	private UISlider m_slTotalStar;
	// 스타 보상 아이템 버튼
	private UIButton m_btnTotalStar;
	// 스타 보상 아이템 버튼들
	private UIButton[] m_btnsStarReward;

	// 동시 진행 방지를 위해 ns는 여기서 관리
	private bool isWaitingServer;

	public override void Show()
	{
		// Clamps the act page before base.Show.
		LimitNumber();
		base.Show();
	}

	// 스테이지 클리어 리스트 미가져옴 가져옴 null 체크용
	private ClearStageList GetClearStageList()
	{
		// Returns null while the act's list has not been fetched; Draw uses that to decide whether
		// to call the server.
		return Singleton<WorldData>.Instance.m_playerData.m_StageData.GetClearStoryList(Singleton<WorldData>.Instance.m_playerData.m_StageData.CurStoryActPage);
	}

	public void CallClearStageList()
	{
		// 해당 스테이지 한번도 안들어가봄
		noblesse.Req req = new noblesse.Req();
		req.protocol = noblesse.Protocol.name.CLEAR_STAGE_LIST;
		req.clear_stage_list = new noblesse.Packet.ClearStageList.Req();
		req.clear_stage_list.stage_type = (int)noblesse.Define.DungeonMode.STORY_MODE;
		// The act sent is CurStoryActPage, the same key OnReciveClearStageList stores the reply
		// under.
		req.clear_stage_list.act = Singleton<WorldData>.Instance.m_playerData.m_StageData.CurStoryActPage;

		Singleton<NetWork.NetworkManager>.Instance.Send(req, OnReciveClearStageList);
	}

	public void OnReciveClearStageList(noblesse.Ack res)
	{
		// Caching the list first makes the following Draw take the normal path and clear
		// isWaitingServer.
		Singleton<WorldData>.Instance.m_playerData.m_StageData.AddClearStoryList(Singleton<WorldData>.Instance.m_playerData.m_StageData.CurStoryActPage, new ClearStageList(res.clear_stage_list));
		Draw();
	}


	public override void UiInit()
	{
		base.UiInit();

		m_btnBefore = transform.Find("btnBefore").GetComponent<UIButton>();
		m_btnNext = transform.Find("btnNext").GetComponent<UIButton>();
		m_btnOpenActRewardPopup = transform.Find("btnActReward").GetComponent<NoblessButton>();
		m_btnOpenActRewardPopup.setMethod(this.gameObject, "OnClickOpenActRewardPopup", "", "");

		// 별 슬라이더
		m_btnTotalStar = transform.Find("starRewardGroup/starLabel").GetComponent<UIButton>();
		m_lbTotalStar = m_btnTotalStar.transform.Find("Label").GetComponent<UILabel>();
		m_slTotalStar = (transform.Find("starRewardGroup/SliderGroup/Slider")).GetComponent<UISlider>();
		m_btnsStarReward = transform.Find("starRewardGroup/SliderGroup").GetComponentsInChildren<UIButton>(true);

		Util.AddButtonDelegate(m_btnBefore.onClick, m_btnBefore.gameObject, this, "OnClickPageBtn");
		Util.AddButtonDelegate(m_btnNext.onClick, m_btnNext.gameObject, this, "OnClickPageBtn");

		m_btns = new List<StageButton>(transform.Find("Grid").GetComponentsInChildren<StageButton>(true));
		foreach (StageButton item in m_btns)
		{
			// Buttons are numbered 1-based by sibling order. That number indexes the stars and the
			// map lookup in OnClickEnter.
			item.Init(item.transform.GetSiblingIndex() + 1);
			// Children without a button get no click handler and no initial state.
			if (item.btn == null) continue;
			Util.AddButtonDelegate(item.btn.onClick, item.gameObject, this, "OnClickEnter");

			// Every stage starts disabled with no stars until Draw has the clear list.
			item.btn.SetState(UIButtonColor.State.Disabled, true);
			item.SetStars(0);
		}
	}

	protected override void Draw()
	{
		WorldData worldData = Singleton<WorldData>.Instance;
		PlayerData playerData = worldData.m_playerData;
		var lastInfo = playerData.m_StageData.GetInfo(DungeonMode.STORY_MODE).LastInfo;
		int currentAct = Singleton<WorldData>.Instance.m_playerData.m_StageData.CurStoryActPage;


		// story 별정보만 미리 가져옴 story info와 관련해서 ns가나가도 stage info 가나감
		ClearStageList clearList = GetClearStageList();
		if( clearList == null )
		{
			// Only one request is sent per missing list. A Draw while that request is pending logs
			// a warning and returns without sending again.
			if( isWaitingServer == false )
			{
				CallClearStageList();
				isWaitingServer = true;
			}
			else
			{ 
				Debuger.LogWarning("infinite roop, warning");
			}
			return;
		}
		else
		{
			isWaitingServer = false;
		}

		// 기존 draw
		base.Draw();

        int lastMapTableIndex = lastInfo != null ? lastInfo.tableIndex : 0;
        // groupIndex is used here as a 1-based act number, unlike the 0-based carousel index in
        // WindowSelectAct.
        int lastAct = lastInfo != null ? lastInfo.groupIndex : 0;

		m_btnBefore.isEnabled = (currentAct > 1);
		// On the last reached act, Next is hidden rather than disabled.
		m_btnNext.gameObject.SetActive(currentAct < lastAct);

		// Table index of this act's first stage. For act 3, the first button compares 2 ×
		// STAGE_MAX against lastMapTableIndex, and each later button compares one more.
		int startStageTableIndex = (currentAct - 1) * NobDefine.Constant.STAGE_MAX;

		foreach (StageButton item in m_btns)
		{
			bool enabled = (startStageTableIndex <= lastMapTableIndex);
			
			// 스타 표시
			int star = 0;
			// Stages past the end of stage_list show 0 stars.
			if (clearList.stage_list.Count > item.index - 1)
            {
				star = clearList.stage_list[item.index -1].star_cnt;
            }
			item.SetStars(star);

			// 버튼 표시
			item.btn.isEnabled = enabled;
			item.btn.SetState((enabled ? UIButtonColor.State.Normal : UIButtonColor.State.Disabled), true);
			item.btn.UpdateColor(true);

			startStageTableIndex++;
		}

		this.SetSlider(clearList.Story_total_star);

	}

	private void SetSlider( float starCnt )
	{
		m_lbTotalStar.text = "60/" + starCnt.ToString();
		// The bar fills out of 60 stars: 33 stars gives 0.55.
		m_slTotalStar.value = starCnt / 60f;

		// 스타 15개 이상부터 버튼 색 켬
		bool enabled = starCnt >= 15;
		m_btnTotalStar.SetState( enabled ? UIButtonColor.State.Normal : UIButtonColor.State.Disabled , true );

		// 1~6단계
		for (int i = 0; i < m_btnsStarReward.Length; i++)
		{
			var button = m_btnsStarReward[i];
			// Uses float division, so reward button i lights once the count reaches 15 × (i + 1).
			// For example, 33 stars gives 2.2 and lights the first two buttons.
			enabled = (starCnt / 15) >= i+1 ;
			button.SetState( enabled ? UIButtonColor.State.Normal : UIButtonColor.State.Disabled , true );
		}
	}

	private void OnClickPageBtn(GameObject obj)
	{
		int currentAct = Singleton<WorldData>.Instance.m_playerData.m_StageData.CurStoryActPage;
		// Any sender other than the Before button counts as Next.
		if (obj == m_btnBefore.gameObject) currentAct--;
		else currentAct++;

		Singleton<WorldData>.Instance.m_playerData.m_StageData.CurStoryActPage = currentAct;
		// Clamped before the redraw so the page stays at least 1.
		LimitNumber();
		Draw();
	}

    private void OnClickEnter(GameObject obj)
    {
        var stageButton = obj.GetComponent<StageButton>();
        // The map is looked up by act page and the button's 1-based index. StageInfo opens even
        // when no map is found, leaving the recent info unchanged.
        var info = Singleton<WorldData>.Instance.m_tableLoader.GetMapInfoData(Singleton<WorldData>.Instance.m_playerData.m_StageData.CurStoryActPage, stageButton.index);

        if (info != null)
        {
            Singleton<WorldData>.Instance.m_playerData.m_StageData.SetRecentInfo(DungeonMode.STORY_MODE, info.tableIndex);
        }
        LobbyUIManager.Instance.Open(NobDefine.UI_Type.StageInfo);
    }

    // window 꺼졌다가 켜질 때 currentAct에 마지막으로 진행중인 act number가 남아있기 때문에 last 보다 큰 값 검사가 필요
	private void LimitNumber()
	{
		int currentAct = Singleton<WorldData>.Instance.m_playerData.m_StageData.CurStoryActPage;

        var lastInfo = Singleton<WorldData>.Instance.m_playerData.m_StageData.GetInfo(DungeonMode.STORY_MODE).LastInfo;
        // With a LastInfo record, the current page is kept and only clamped to 1..STAGE_MAX;
        // without one, the page resets to 1. Example: page 0 becomes 1.
        int lastAct = lastInfo != null ? currentAct : 1;

		currentAct = Mathf.Min(lastAct, NobDefine.Constant.STAGE_MAX);
		currentAct = Mathf.Max(1, currentAct);
    
		Singleton<WorldData>.Instance.m_playerData.m_StageData.CurStoryActPage = currentAct;
	}

	private void OnClickOpenActRewardPopup()
	{
		LobbyUIManager.Instance.Open( NobDefine.UI_Type.ActRewardPopup );
	}

}
