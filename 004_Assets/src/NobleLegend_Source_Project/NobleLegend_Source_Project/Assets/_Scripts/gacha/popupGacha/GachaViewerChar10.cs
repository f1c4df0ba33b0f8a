/*
 * Shows a multi-character draw with one card per GachaItemRenderer child. Init gathers every
 * renderer, inactive ones too, and routes their cover clicks to OnClickItem; SetCharList then
 * fills the cards with closed covers and clears the 3D character. After the movie, intoAllFinish
 * lets cards be opened and shows the open-all button. OK and retry appear once every cover is
 * open, whether by single clicks or by the staggered StartEvent coroutine.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GachaViewerChar10 : GachaViewer
{
	List<GachaItemRenderer> m_items;

	public override void Init()
	{
		base.Init();

		m_items = new List<GachaItemRenderer>(GetComponentsInChildren<GachaItemRenderer>(true));
		for (int i = 0; i < m_items.Count; i++)
		{
			m_items[i].Init();
			m_items[i].OnClickCover = OnClickItem;
		}
	}

	public override void SetCharList(List<NobTableData.CharTableData> datas)
	{
		for (int i = 0; i < m_items.Count; i++)
		{
			// datas needs at least as many entries as there are renderers, since they are matched
			// by index.
			m_items[i].SetData(datas[i]);
			m_items[i].isShowable = false;
			m_items[i].CloseCover();
		}

		if (LobbyUIManager.Instance)
		{
			LobbyUIManager.Instance.characterObjectManager.SetActive(false);
			LobbyUIManager.Instance.characterObjectManager.ClearCharacter();
		}

		UISprite btnDeList = m_btnRetry.transform.Find("icon").GetComponent<UISprite>();
		UILabel btnDeLabel = m_btnRetry.transform.Find("Label").GetComponent<UILabel>();
		ShopData shopData = null;
		if (EventLobbyShop.Instance != null)
		{
			if (EventLobbyShop.Instance.GetShopData().tableData.goodsBuyType == NobDefine.ITEM_TYPE.NONE)
			{
				shopData = new ShopData(EventLobbyShop.Instance.GetShopData().tableData.freeIndex);
			}
			else
			{
				shopData = EventLobbyShop.Instance.GetShopData();
			}
		}
		if (shopData != null)
		{
			btnDeList.spriteName = ((int)shopData.tableData.goodsBuyType).ToString();
			btnDeLabel.text = string.Format(LanguageManager.GetText("UiText_383"), shopData.tableData.goodsBuyValue);
		}
		else
		{
			btnDeLabel.text = LanguageManager.GetText("UiText_384");
		}
	}

	void OnClickItem()
	{
		Singleton<SoundManager>.Instance.PlayUISound("ui_gachaopen1", 0f, 1f);

		for (int i = 0; i < m_items.Count; i++)
		{
			// Any card still covered ends the check, so the buttons appear only after the last
			// cover is opened.
			if (m_items[i].isShowCover())
			{
				return;
			}
		}

		OpenOtherButton();
	}

	public override void Show()
	{
		gameObject.SetActive(true);
		intoPlaying();
	}

	protected override void intoPlaying()
	{
		showEffetByMode(GachaViewer.showMode.playing);

		// The movie name is fixed here, so no grade is worked out for this viewer.
		string path = "EffectGacha1.mp4";
		Singleton<MovieManager>.Instance.PlayMovie(path, false, intoResult, null, true, false);
	}

	protected override void intoResult()
	{
		base.intoResult();

		CheckQuestGuide();
	}

	protected override void intoAllFinish()
	{
		base.intoAllFinish();

		for (int i = 0; i < m_items.Count; i++)
		{
			m_items[i].isShowable = true;
		}

		m_highUI.SetActive(true);
		// OK and retry stay hidden until all covers are open.
		m_btnOK.gameObject.SetActive(false);
		m_btnRetry.gameObject.SetActive(false);
		m_btnOpenAll.gameObject.SetActive(true);
	}

	protected override void OnClickBtnOpenAll()
	{
		StartCoroutine(StartEvent());
		m_btnOpenAll.gameObject.SetActive(false);
	}

	IEnumerator StartEvent()
	{
		for (int i = 0; i < m_items.Count; i++)
		{
			if (m_items[i].isShowCover())
			{
				m_items[i].OpenCover();
				Singleton<SoundManager>.Instance.PlayUISound("ui_gachaopen1", 0f, 1f);
				// Covers open one at a time, 0.1 s apart, so ten covered cards take about a
				// second.
				yield return new WaitForSeconds(0.1f);
			}
		}

		OpenOtherButton();
	}

	void OpenOtherButton()
	{
		m_btnOK.gameObject.SetActive(true);
		m_btnRetry.gameObject.SetActive(true);
	}
}
