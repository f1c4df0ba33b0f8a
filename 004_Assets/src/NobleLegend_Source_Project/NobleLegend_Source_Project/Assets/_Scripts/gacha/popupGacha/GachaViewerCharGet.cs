/*
 * Shows one obtained character, much like the single-draw viewer but without retry pricing.
 * SetCharData lights the grade effect, resets and opens the card's cover, and loads the character
 * hidden at Pos with its costume. intoPlaying plays the grade movie in charGet mode and the
 * grow-up movie in any other mode. intoResult keeps OK hidden, reveals the character and highUI,
 * and schedules intoAllFinish, which shows OK and, when present, retry and the mode label.
 */
using UnityEngine;
using System.Collections.Generic;

public class GachaViewerCharGet : GachaViewer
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

		for (int i = 0; i < 2; i++)
		{
			Transform obj = m_Result.transform.Find("Pos/Grade (" + i + ")");
			m_resultPosEffect.Add(obj == null ? null : obj.gameObject);
		}

		m_singleRenderer.CloseCover();
	}

	public override void SetCharData(NobTableData.CharTableData data, CharData charData)
	{
		// 뽑힌 캐릭터 데이터의 등급에 맞는 이펙트 킴
		grade = data.value < 4 ? 0 : 1;

		SetGradeImage(grade);

		m_singleRenderer.SetData(data);
		// Closing first means OpenCover starts from a closed card, even if an earlier result left
		// it open.
		m_singleRenderer.CloseCover();

		m_singleRenderer.isShowable = true;
		m_singleRenderer.OpenCover();

		if(LobbyUIManager.Instance)
		{
			if(data != null)
			{
				m_Pos.gameObject.SetActive(false);
				m_Pos.gameObject.SetActive(true);
				// Without CharData the costume index falls back to 0.
				int costumeIndex = (charData == null ? 0 : charData.costumeIndex);
				LobbyUIManager.Instance.characterObjectManager.LoadCharacter(0, data, m_Pos.position, new Vector3(1.5f, 1.5f, 1.5f), costumeIndex);
				LobbyUIManager.Instance.characterObjectManager.SetWorldPosition(0, m_Pos.position);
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

		// 캐릭터 획득일 때
		if (m_curmode == PopupGacha.curMode.charGet)
		{
			string path = "EffectGacha" + grade + ".mp4";
			Singleton<MovieManager>.Instance.PlayMovie(path, false, intoResult, null, true, false);
		}
			
		// 아님
		else
		{
			// Every mode except charGet plays EffectGrowUp.mp4, whatever the grade.
			string path = "EffectGrowUp.mp4";
			Singleton<MovieManager>.Instance.PlayMovie(path, false, intoResult, null, true, false);
		}
	}

	// 캐릭터가 나왔을 때
	protected override void intoResult()
	{
		CheckQuestGuide();

		m_btnOK.gameObject.SetActive(false);

		showEffetByMode(GachaViewer.showMode.result);

		if (LobbyUIManager.Instance)
		{
			LobbyUIManager.Instance.characterObjectManager.SetActive(0, true);
		}

		m_highUI.gameObject.SetActive(true);

		// Invoke calls intoAllFinish by its string name after m_WaitTimeResult, and OK stays
		// hidden until then.
		Invoke("intoAllFinish", m_WaitTimeResult);
	}

	protected override void intoAllFinish()
	{
		m_btnOK.gameObject.SetActive(true);

		// Retry and the mode label are null-checked, so layouts that lack them simply skip them.
		if (m_btnRetry != null)
		{
			m_btnRetry.gameObject.SetActive(true);
		}

		if (m_modeLabelGroup != null)
		{
			m_modeLabelGroup.gameObject.SetActive(true);
		}

		if (LobbyUIManager.Instance)
		{
			LobbyUIManager.Instance.characterObjectManager.SetActive(0, true);
		}
	}

	// 연출 차단(빛나는 동안 클릭할 시 재연출)
	protected override void OnClickStandby()
	{
		intoPlaying();
	}
}
