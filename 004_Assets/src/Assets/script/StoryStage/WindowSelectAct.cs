/*
 * Story act picker built on a 3D carousel that lives in a separately instantiated camera prefab
 * and is active only while this window is open. Draw works out which acts are reachable from the
 * player's story progress, centres the carousel on the most recent act and refreshes the labels.
 * Each finished scroll updates the act, name and season labels and moves the book-back sprite onto
 * the centred act. Clicking an enabled act stores its 1-based number in CurStoryActPage and plays
 * a short sprite animation before opening StoryStageInfo. Show may also pop a special package
 * offer based on the last story stage reached.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Carousel;
using static noblesse.Define;
using noblesse;

public class WindowSelectAct : WindowBase
{
//	 Carousel - CenterOnChild

	public AbstractCarousel m_carousel;
	private CarouselCenterOnChild	m_centerOnChild;
	private DragCarousel m_dragCarousel;

	private UILabel m_lbAct;
	private UILabel m_lbActDesc;
	private UILabel m_lbSeason;

	private List<ActComponent> m_items;

	private SpriteRenderer	m_BookBack;
	private UISprite		m_spEffect;

	/// <summary>
	/// Guards ChangeEffectAndOpenStage against a second start while the animation runs.
	/// </summary>
	private bool isShowingAni = false;

	public override void UiInit()
	{
		base.UiInit();

		// The carousel prefab is instantiated outside this window's hierarchy, which is why Show
		// and Close toggle it by hand.
		Object obj = ResourcesLoader.Load("UI/Dungeon/ActSelectCamera");
		GameObject go = Object.Instantiate(obj) as GameObject;

		m_carousel = go.transform.GetComponentInChildren<AbstractCarousel>();
		m_carousel.Init(false);
		m_carousel.gameObject.SetActive(false);

		m_centerOnChild = m_carousel.GetComponent<CarouselCenterOnChild>();
		m_centerOnChild.onFinished += OnFinishCarouselScroll;

		m_dragCarousel = transform.Find("BackGround").GetComponent<DragCarousel>();
		// Drag input on the background drives the carousel's InertialMotor, and taps on it come
		// back through OnClickItem to OnClickCrousel.
		m_dragCarousel.Carousel = m_carousel.GetComponent<InertialMotor>();
		m_dragCarousel.Carousel.OnClickItem += OnClickCrousel;

		// Includes inactive children. The enable loop in Draw uses this list's order as the act
		// index.
		m_items = new List<ActComponent>(m_carousel.GetComponentsInChildren<ActComponent>(true));
		m_items.ForEach(item => item.Init());

		m_lbAct = transform.Find("LabelAct").GetComponent<UILabel>();
		m_lbActDesc = transform.Find("LabelActDesc").GetComponent<UILabel>();
		m_lbSeason = transform.Find("LabelSeason").GetComponent<UILabel>();

		m_BookBack = transform.Find("BookBack").GetComponent<SpriteRenderer>();
		m_spEffect = transform.Find("SpriteEffect").GetComponent<UISprite>();
		
		m_spEffect.spriteName = "0";
	}

	public override void Show()
	{
		base.Show();
		LobbyUIManager.Instance.topMenu.SetMode(NobDefine.ITEM_TYPE.Stamina_Story);

		m_carousel.gameObject.SetActive(true);

		// In CBT builds the package check below is skipped.
		if (ContentsDefine.isCBT)
		{
            return;
		}
		DungeonModeInfo dungeonModeInfo = Singleton<WorldData>.Instance.m_playerData.m_StageData.GetInfo(DungeonMode.STORY_MODE);
        // LastIdx is compared against two (min, max] ranges. The first range that matches picks
        // the package; if neither matches, the type stays None.
        int recentIdx=(int)dungeonModeInfo.LastIdx;

		WindowSpecialPackage.type newSpecialPackageType = WindowSpecialPackage.type.None;
		if (recentIdx > NobDefine.CONTENT_LEVEL.package_pop_6_min && recentIdx <= NobDefine.CONTENT_LEVEL.package_pop_6_max)
        {
			newSpecialPackageType = WindowSpecialPackage.type.package_6;
        }
		else if (recentIdx > NobDefine.CONTENT_LEVEL.package_pop_9_min && recentIdx <= NobDefine.CONTENT_LEVEL.package_pop_9_max)
        {
			newSpecialPackageType = WindowSpecialPackage.type.package_9;
        }

		if (newSpecialPackageType != WindowSpecialPackage.type.None)
        {
			SpecialPackageViewBase newSpecialPackageView = WindowSpecialPackage.instance.GetView(newSpecialPackageType);
			// The offer is shown only if that view exists, is showable and, as a shop-table view,
			// is still buyable. Other view kinds never trigger it here.
			if (newSpecialPackageView != null && newSpecialPackageView.isShowAble())
            {
                SpecialPackageViewRefShopTable newSpecialPackageViewRefShopTable = newSpecialPackageView as SpecialPackageViewRefShopTable;
                if (newSpecialPackageViewRefShopTable != null && newSpecialPackageViewRefShopTable.isBuyable())
                {
					WindowSpecialPackage.instance.ShowByType(newSpecialPackageType);
                }
            }
        }
	}

	public override void Close()
	{
		base.Close();
		m_carousel.gameObject.SetActive(false);
	}

	private void OnFinishCarouselScroll()
	{
		// The carousel index is 0-based; adding 1 gives the act number used for the labels and
		// text keys.
		int tableIndex = m_carousel.GetIndexByObject(m_centerOnChild.CenteredObject) + 1;

		m_lbAct.text = "ACT." + tableIndex;
		m_lbActDesc.text = LanguageManager.GetText("ActName." + tableIndex);
		// Integer division pairs acts into seasons: acts 1 and 2 give season 1, and act 3 gives
		// season 2.
		m_lbSeason.text = ((tableIndex + 1)  / 2).ToString();

		// Only enabled acts get the book-back sprite. It is placed just behind the centred object
		// at z 0.001, with neutral scale and rotation.
		if (m_centerOnChild.CenteredObject.GetComponent<ActComponent>().isEnabledItem == true)
		{
			m_BookBack.transform.parent = m_centerOnChild.CenteredObject.transform;
			m_BookBack.transform.localScale = Vector3.one;
			m_BookBack.transform.rotation = Quaternion.Euler(Vector3.zero);
			m_BookBack.transform.localPosition = new Vector3(0.0f, 0.0f, 0.001f);
		}
	}

	private IEnumerator ChangeEffectAndOpenStage()
	{
		if (isShowingAni == true)
		{
			yield break;
		}
		
		isShowingAni = true;

		// escape를 막아줌
		LobbyUIManager.Instance.b_ableEscape = false;

		// Frames 0 to 4 at 0.05 s each, plus a 0.1 s pause, take about 0.35 s before
		// StoryStageInfo opens.
		for (int i = 0; i <= 4; ++i)
		{
			m_spEffect.spriteName = i + "";
			yield return new WaitForSeconds(0.05f);
		}
		
		yield return new WaitForSeconds(0.1f);

		// Escape is re-enabled before the next window opens.
		LobbyUIManager.Instance.b_ableEscape = true;

		LobbyUIManager.Instance.Open(NobDefine.UI_Type.StoryStageInfo);
		isShowingAni = false;
	}

	public void OnClickCrousel()
	{
		// Taps on locked acts are ignored.
		if (m_centerOnChild.CenteredObject.GetComponent<ActComponent>().isEnabledItem == false)
		{
			return;
		}

		int tableIndex;
		{
			tableIndex = m_carousel.GetIndexByObject(m_centerOnChild.CenteredObject) + 1;
			// WindowSelectStage reads this page to choose which act's stages to show.
			Singleton<WorldData>.Instance.m_playerData.m_StageData.CurStoryActPage = tableIndex;
		}
		
		{
			Singleton<SoundManager>.Instance.PlayUISound("ui_seasonselect");
			StartCoroutine(ChangeEffectAndOpenStage());
		}
	}

	protected override void Draw()
	{
		WorldData worldData = Singleton<WorldData>.Instance;
		PlayerData playerData = worldData.m_playerData;
		DungeonMode curMode = DungeonMode.STORY_MODE;
		playerData.m_StageData.CurMode = curMode;

		NobTableData.MapInfoData recentInfo = playerData.m_StageData.GetInfo(DungeonMode.STORY_MODE).RecentInfo;
		NobTableData.MapInfoData lastInfo = playerData.m_StageData.GetInfo(DungeonMode.STORY_MODE).LastInfo;

		int lastMapTableIndex = (lastInfo == null) ? 0 : lastInfo.tableIndex;

		// groupIndex is 1-based, so subtracting 1 gives a carousel index. A missing record or
		// group 0 clamps to 0, and the recent act may not pass the last one.
		int recentAct = (recentInfo == null) ? 0 : recentInfo.groupIndex - 1;
		recentAct = Mathf.Max(recentAct, 0);

		int lastAct = (lastInfo == null) ? 0 : lastInfo.groupIndex - 1;
		lastAct = Mathf.Max(lastAct, 0);

		recentAct = Mathf.Min(recentAct, lastAct);
		m_centerOnChild.CenterOn(m_carousel.GetObjectByIndex(recentAct));

		// Checks whether the map after the last recorded one exists in the table.
		bool isMinimumMapData = (worldData.m_tableLoader.GetMapInfoData((lastMapTableIndex + 1)) != null);

		for (int i = 0; i < m_items.Count; ++i)
		{
			// An act is enabled if it is at or before the last act, or if lastMapTableIndex / 20
			// lands on it and the next map exists. Example: lastMapTableIndex 40 with lastAct 1
			// also enables item 2 when map 41 exists.
			m_items[i].isEnabledItem = (i <= lastAct) || (((lastMapTableIndex / 20) == i) && isMinimumMapData);
		}

		// Called directly so the labels and book-back match the new centre without waiting for the
		// scroll callback.
		OnFinishCarouselScroll();

		m_spEffect.spriteName = "0";
		base.Draw();
	}
}
