/*
 * Shows a single-character draw. Init caches the Pos anchor, the highUI/Item renderer and two
 * grade effects, and it must run before SetCharData. SetCharData picks grade 0 when data.value is
 * below 4 and 1 otherwise, sets the retry button's price from EventLobbyShop, and loads the 3D
 * character hidden at Pos. Show plays that grade's movie, and its callback intoResult reveals the
 * character and highUI. After m_WaitTimeResult, intoAllFinish shows the buttons and tells
 * TutorialManager the effect has ended.
 */
using UnityEngine;
using System.Collections.Generic;

public class GachaViewerChar1 : GachaViewer
{
    GachaItemRenderer m_singleRenderer;

	// 캐릭터 놓을 위치
	protected Transform m_Pos;

	// 결과 등급 이펙트 오브젝트
	List<GameObject> m_resultPosEffect;

	// 뽑은 캐릭터 등급이 높은지 낮은지(1이면 높다)
	int grade;

    public override void Init()
    {
		base.Init();

		m_Pos = m_Result.transform.Find("Pos");

		m_singleRenderer = m_Result.transform.Find("highUI/Item").GetComponent<GachaItemRenderer>();
		m_singleRenderer.Init();

		// 뽑힌 캐릭터 등급에 맞는 이펙트 오브젝트 리스트 구하기
        m_resultPosEffect = new List<GameObject>();

        // A missing Grade child is stored as null, so list indexes still equal grade values and
        // SetGradeImage can skip the gap.
        for (int i = 0; i < 2; i++)
        {
            Transform obj = m_Result.transform.Find("Pos/Grade (" + i + ")");
            m_resultPosEffect.Add(obj == null ? null : obj.gameObject);
        }
    }

	public override void SetCharData(NobTableData.CharTableData data, CharData charData)
	{
		// 뽑힌 캐릭터 데이터의 등급에 맞는 이펙트 킴
		grade = data.value < 4 ? 0 : 1;

		UISprite btnDeList = m_btnRetry.transform.Find("icon").GetComponent<UISprite>();
		UILabel btnDeLabel = m_btnRetry.transform.Find("Label").GetComponent<UILabel>();

		ShopData shopData = null;
		if(EventLobbyShop.Instance != null)
		{
			// A shop entry whose cost type is NONE is swapped for a ShopData built from its
			// freeIndex, and the retry button shows that entry's cost instead.
			if(EventLobbyShop.Instance.GetShopData().tableData.goodsBuyType == NobDefine.ITEM_TYPE.NONE)
			{
				shopData = new ShopData(EventLobbyShop.Instance.GetShopData().tableData.freeIndex);
			}
			else
			{
				shopData = EventLobbyShop.Instance.GetShopData();
			}
		}
		if(shopData != null)
		{
			// The icon sprite is named by the cost type's numeric value, and goodsBuyValue fills
			// the UiText_383 format; without a shop, UiText_384 is shown.
			btnDeList.spriteName = ((int)shopData.tableData.goodsBuyType).ToString();
			btnDeLabel.text = string.Format(LanguageManager.GetText("UiText_383"), shopData.tableData.goodsBuyValue);
		}
		else
		{
			btnDeLabel.text = LanguageManager.GetText("UiText_384");
		}

		SetGradeImage(grade);

		m_singleRenderer.SetData(data);

		m_singleRenderer.isShowable = true;
		m_singleRenderer.OpenCover();

		if(LobbyUIManager.Instance)
		{
			if(data != null)
			{
				// Toggling Pos off and on again re-runs OnEnable on it and its children, the Grade
				// effects included, before the character is placed.
				m_Pos.gameObject.SetActive(false);
				m_Pos.gameObject.SetActive(true);
				LobbyUIManager.Instance.characterObjectManager.LoadCharacter(data, m_Pos.position, new Vector3(1.5f, 1.5f, 1.5f), 0);
				LobbyUIManager.Instance.characterObjectManager.SetWorldPosition(0, m_Pos.position);
				// Slot 0 stays hidden until intoResult turns it on after the movie ends.
				LobbyUIManager.Instance.characterObjectManager.SetActive(0, false);
			}

			else
			{
				m_Pos.gameObject.SetActive(false);
				LobbyUIManager.Instance.characterObjectManager.ClearCharacter();
			}
		}
	}

	// 뽑힌 캐릭터 등급에 맞게 이펙트 켜기
    void SetGradeImage(int grade)
    {
        for (int i = 0; i < m_resultPosEffect.Count; i++)
        {
            if (m_resultPosEffect[i] != null)
            {
                m_resultPosEffect[i].SetActive(i.Equals(grade));
            }
        }
    }

    public override void Show()
    {
        gameObject.SetActive(true);
        intoPlaying();
    }

    protected override void intoPlaying()
	{
		showEffetByMode(GachaViewer.showMode.playing);

		// For example, grade 0 plays EffectGacha0.mp4 and grade 1 plays EffectGacha1.mp4, so
		// SetCharData must run before Show.
		string path = "EffectGacha" + grade + ".mp4";
		Singleton<MovieManager>.Instance.PlayMovie(path, false, intoResult, null, true, false);
	}

	// 캐릭터가 나왔을 때
	protected override void intoResult()
	{
		CheckQuestGuide();

		showEffetByMode(GachaViewer.showMode.result);

		if (LobbyUIManager.Instance)
		{
			LobbyUIManager.Instance.characterObjectManager.SetActive(0, true);
		}

		// 캐릭터 정보와 버튼(결과) 표시함
		m_highUI.gameObject.SetActive(true);

		// Invoke looks the method up by its string name, so renaming intoAllFinish must keep this
		// string in step.
		Invoke("intoAllFinish", m_WaitTimeResult);
	}

	// 캐릭터 받기 완료 (캐릭터 정보와 버튼(유지) 표시함)
	protected override void intoAllFinish()
	{
		m_highUI.GetComponent<UIPanel>().depth = 114;
        m_btnOK.gameObject.SetActive(true);
        m_btnRetry.gameObject.SetActive(true);

		if (LobbyUIManager.Instance != null)
		{
			LobbyUIManager.Instance.characterObjectManager.SetActive(0, true);
		}

		Singleton<TutorialManager>.Instance.OnEndGachaEffect();
	}

	// 연출 차단(빛나는 동안 클릭할 시 재연출)
	protected override void OnClickStandby()
	{
		intoPlaying();
	}
}
