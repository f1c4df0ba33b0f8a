/*
 * Builds and drives the collection window, which lists collection groups, shows how many of each
 * group's characters the player has collected or raised to max level, and lets the player claim
 * the two rewards of the selected group. Init runs once. It finds every UI node by path and binds
 * the reward buttons. It clones the child template up to MAX_COLLECT_GROUP_COUNT and the menu
 * template once per CollectDic row, then hides the window. Draw fills the menu entries by table
 * Order and selects the first one. OnClickMenu caches the player's progress for that group in
 * curCollectData, which the reward handlers read. After a successful reward request,
 * ReceiveCollectionReward writes the claimed flag back into curCollectData and redraws the menu.
 */
using UnityEngine;
using System.Collections.Generic;
using noblesse;
using NetWork;
using NobDefine;

public class WindowCollection : WindowBase
{
    private Transform m_transform;

    /// <summary>
    /// Both buttons are bound by method name through setMethod in Init, so renaming
    /// OnClickMaxLevelReward or OnClickCollectReward means changing those strings too.
    /// </summary>
    private NoblessButton m_btnLevelReward;
    private NoblessButton m_btnCollectionReward;

    private UIScrollView m_scrollView_menu;
    private UIScrollView m_scrollView_child;
    private UIGrid m_grid_menu;
    private UIGrid m_grid_child;

    /// <summary>
    /// These markers are the "Sprite" children of the reward icons; SetLevelRewardBtn and
    /// SetCollectRewardBtn show them only while that reward can be claimed right now.
    /// </summary>
    private Transform m_trLevelComplete;
    private UISprite m_spRewardLevel;
    private UILabel m_lbRewardLevel;
    private Transform m_trCollectComplete;
    private UISprite m_spRewardCollection;
    private UILabel m_lbRewardCollection;

    private UISlider m_CollectSlider;
    private UILabel m_lbCollectRate;

    private UISlider m_LevelSlider;
    private UILabel m_lbLevelRate;

    /// <summary>
    /// Both lists hold one icon per group slot, where index i maps to node Mini_Icon(i+1).
    /// OnClickMenu indexes them in step with collectT.CharGroupIndex.
    /// </summary>
    private List<UISprite> m_spCollects;
    private List<UISprite> m_spLevels;

    /// <summary>
    /// Index 0 is the template found in the scene and the rest are clones, so SetMenu can pair list
    /// position i with the i-th sorted table row.
    /// </summary>
    public List<CollectionMenuRenderer> menuRenderList;
    private CollectionMenuRenderer m_menuRenderer;

    /// <summary>
    /// Index 0 is the scene template; OnCreateChild tops the list up to MAX_COLLECT_GROUP_COUNT
    /// entries.
    /// </summary>
    public List<CollectionChildRenderer> childRenderList;
    private CollectionChildRenderer m_childRenderer;

    /// <summary>
    /// Selection marker; OnClickMenu moves it under the clicked menu entry.
    /// </summary>
    private GameObject m_spCheck;


    /// <summary>
    /// Player progress for the group picked last in OnClickMenu, null when the player has no record
    /// for it. Both reward handlers bail out on null.
    /// </summary>
    CollectData curCollectData = null;
    /// <summary>
    /// 1 means the collection reward and 2 the max-level reward. It is set just before
    /// SendCollectionReward and read in ReceiveCollectionReward to decide which flag and button to
    /// update.
    /// </summary>
    int curCollectRewardType = 0;

    #region UI 별 관리
    public override void UiInit()
    {
        base.UiInit();
        Init();
    }

    /// <summary>
    /// Resets the menu scroll, refreshes the menu data, then selects m_menuRenderer. Because the
    /// template sits at index 0 of menuRenderList, after SetMenu it holds the row with the lowest
    /// Order.
    /// </summary>
    protected override void Draw()
    {
        base.Draw();
        m_scrollView_menu.SetDragAmount(0, 0, false);
        SetMenu();
        OnClickMenu(m_menuRenderer.gameObject);
    }

    public override void Show()
    {
        base.Show();
    }
    #endregion
    
    private void Init()
    {
        m_transform = transform;
        m_transform.GetComponent<UIPanel>().depth = 30;

        m_btnLevelReward = m_transform.Find("Btns/btn_reward_level").GetComponent<NoblessButton>();
        // The handler is looked up by the string name, not by a delegate.
        m_btnLevelReward.setMethod(this.gameObject, "OnClickMaxLevelReward");
        m_btnCollectionReward = m_transform.Find("Btns/btn_reward_collection").GetComponent<NoblessButton>();
        m_btnCollectionReward.setMethod(this.gameObject, "OnClickCollectReward");            

        // 메뉴 및 차일드 스크롤뷰
        m_scrollView_menu = m_transform.Find("ScrollView_Menu").GetComponent<UIScrollView>();       
        m_scrollView_child = m_transform.Find("ScrollView_Child").GetComponent<UIScrollView>();
        m_grid_menu = m_scrollView_menu.transform.Find("Grid").GetComponent<UIGrid>();
        m_grid_child = m_scrollView_child.transform.Find("Grid").GetComponent<UIGrid>();


        // 보상 UI
        m_spRewardLevel = m_transform.Find("Reward/sp_reward_level").GetComponent<UISprite>();
        m_lbRewardLevel = m_transform.Find("Reward/lb_reward_level_value").GetComponent<UILabel>();
        m_spRewardCollection = m_transform.Find("Reward/sp_reward_collection").GetComponent<UISprite>();
        m_lbRewardCollection = m_transform.Find("Reward/lb_reward_collection_value").GetComponent<UILabel>();


        // Completion markers that sit under the reward icons found just above.
        m_trCollectComplete = m_transform.Find("Reward/sp_reward_collection/Sprite").transform;
        m_trLevelComplete = m_transform.Find("Reward/sp_reward_level/Sprite").transform;

        m_CollectSlider = m_transform.Find("Reward/CollectSlots/Slider").GetComponent<UISlider>();
        m_lbCollectRate = m_transform.Find("Reward/CollectSlots/Slider/Label").GetComponent<UILabel>();

        m_LevelSlider = m_transform.Find("Reward/LevelSlots/Slider").GetComponent<UISlider>();
        m_lbLevelRate = m_transform.Find("Reward/LevelSlots/Slider/Label").GetComponent<UILabel>();

        //Slot
        m_spCollects = new List<UISprite>();
        // Example path for i = 0: "Reward/CollectSlots/Mini_Icon1/Icon". The parent Mini_Icon node
        // carries the UISprite that OnClickMenu shows or hides per slot.
        for (int i=0;i< NobDefine.Constant.MAX_COLLECT_GROUP_COUNT; i++)
        {
            string path = Util.CombineString(new string[] { "Reward/CollectSlots/Mini_Icon", (i + 1).ToString(), "/Icon" });
            UISprite temp = m_transform.Find(path).GetComponent<UISprite>();
            m_spCollects.Add(temp);
        }        
        m_spLevels = new List<UISprite>();
        for (int i = 0; i < NobDefine.Constant.MAX_COLLECT_GROUP_COUNT; i++)
        {
            string path = Util.CombineString(new string[] { "Reward/LevelSlots/Mini_Icon", (i + 1).ToString(), "/Icon" });
            UISprite temp = m_transform.Find(path).GetComponent<UISprite>();
            m_spLevels.Add(temp);
        }

        //메뉴 
        m_menuRenderer = m_grid_menu.transform.Find("MenuChild").GetComponent<CollectionMenuRenderer>();
        NoblessButton menuBtn = m_menuRenderer.GetComponent<NoblessButton>();
        menuBtn.IsScaleChange = false;
        menuBtn.setMethod(this.gameObject, "OnClickMenu");
        m_menuRenderer.Init();

        //차일드 템플릿
        m_childRenderer = m_grid_child.transform.Find("Child").GetComponent<CollectionChildRenderer>();
        m_childRenderer.Init();

        //체크 시그
        m_spCheck = m_grid_menu.transform.Find("sp_check").gameObject;

        menuRenderList = new List<CollectionMenuRenderer>();
        menuRenderList.Add(m_menuRenderer);

        childRenderList = new List<CollectionChildRenderer>();
        childRenderList.Add(m_childRenderer);

        // Children are created first, then the menus. OnCreateMenu ends with SetMenu, so every
        // entry has table data before the first Draw.
        OnCreateChild();
        OnCreateMenu();

        // The window stays hidden until it is shown through WindowBase.
        this.transform.gameObject.SetActive(false);
    }

    void OnCreateChild()
    {
        // The template counts toward the total. With MAX_COLLECT_GROUP_COUNT of 5 this makes 4
        // clones; if the list is already full, nothing is created.
        while (childRenderList.Count < NobDefine.Constant.MAX_COLLECT_GROUP_COUNT)
        {
            // Each clone is parented to the child grid with its local position and scale reset, so
            // it matches the template's layout.
            GameObject go = (GameObject)Instantiate(this.m_childRenderer.gameObject);
            go.transform.parent = m_grid_child.transform;
            go.transform.localPosition = Vector3.zero;
            go.transform.localScale = Vector3.one;

            CollectionChildRenderer childRenderer = go.GetComponent<CollectionChildRenderer>();
            childRenderer.Init();
            childRenderList.Add(childRenderer);
        }
    }
    void OnCreateMenu()
    {
        // One menu entry per CollectDic row, template included. Rows with no entry are never
        // shown.
        while (menuRenderList.Count < Singleton<WorldData>.Instance.m_tableLoader.CollectDic.Count)
        {
            GameObject go = (GameObject)Instantiate(this.m_menuRenderer.gameObject);
            go.transform.parent = m_grid_menu.transform;
            go.transform.localPosition = Vector3.zero;
            go.transform.localScale = Vector3.one;
            // Each clone is bound to the same OnClickMenu handler as the template.
            go.GetComponent<NoblessButton>().setMethod(this.gameObject, "OnClickMenu");
            CollectionMenuRenderer menuRenderer = go.GetComponent<CollectionMenuRenderer>();
            menuRenderer.Init();
            menuRenderList.Add(menuRenderer);
        }
        // Lays out the grid once after all clones exist.
        m_grid_menu.Reposition();

        SetMenu();
    }
    
    /// <summary>
    /// Copies the CollectDic values into a list, sorts them ascending by Order, and hands row i to
    /// menu entry i. Example: rows with Order 3, 1, 2 go to entries 0, 1, 2 as Order 1, 2, 3.
    /// </summary>
    void SetMenu()
    {
        Dictionary<int, NobTableData.CollectTableData>.Enumerator enumerator = Singleton<WorldData>.Instance.m_tableLoader.CollectDic.GetEnumerator();

        List<NobTableData.CollectTableData> tableDatas = new List<NobTableData.CollectTableData>();
        while (enumerator.MoveNext())
        {
            tableDatas.Add(enumerator.Current.Value);
        }

        tableDatas.Sort(
            (NobTableData.CollectTableData d1, NobTableData.CollectTableData d2) =>
            {
                return d1.Order.CompareTo(d2.Order);
            });
        for(int i = 0; i < tableDatas.Count; i++)
        {
            menuRenderList[i].SetData(tableDatas[i]);
        }
    }

    /// <summary>
    /// Fills the whole right side for the clicked menu entry: the reward icons and amounts, the
    /// state of both reward buttons, the slot icons, the two progress sliders and the child list.
    /// It uses the table data that SetMenu stored on that entry.
    /// </summary>
    void OnClickMenu(GameObject obj)
    {
        // Counts how many child renderers have been filled, so child entries are packed with no
        // gaps.
        int num = 0;
        // Every child is hidden first, so renderers beyond this group's character count stay
        // hidden.
        for (int i = 0; i < childRenderList.Count; i++)
            childRenderList[i].SetActive(false);
        m_spCheck.transform.parent = obj.transform;
        m_spCheck.transform.localPosition = Vector3.zero;
        m_spCheck.transform.localScale = Vector3.one;

        NobTableData.CollectTableData collectT = obj.GetComponent<CollectionMenuRenderer>().collectTableData;
        NobTableData.CharTableData[] dataList = obj.GetComponent<CollectionMenuRenderer>().dataList;
        
        // 보상
        m_spRewardCollection.spriteName = collectT.CollectRewardIndex.ToString();
        m_lbRewardCollection.text = collectT.CollectRewardAmount.ToString();
        m_spRewardLevel.spriteName = collectT.LevelRewardIndex.ToString();
        m_lbRewardLevel.text = collectT.LevelRewardAmount.ToString();

        // 슬롯
        curCollectData = Singleton<WorldData>.Instance.m_playerData.m_collectionData.GetCollectionData(collectT.tableIndex);
        if (curCollectData == null)
        {
            SetCollectRewardBtn(false, false);
            SetLevelRewardBtn(false, false);
        }
        else
        {
            // The first argument means "claimable now" (condition met and not yet claimed). The
            // second means the condition is met, and it only picks the label when the first is
            // false. Example: able and already claimed gives (false, true).
            SetCollectRewardBtn(curCollectData.isCollectionRewardAble && !curCollectData.isCollectionReward, curCollectData.isCollectionRewardAble);
            SetLevelRewardBtn(curCollectData.isMaxLvRewardAble && !curCollectData.isMaxLvReward,curCollectData.isMaxLvRewardAble);
        }

        // Counts only the slots whose group resolves to character data; it is the denominator of
        // both sliders.
        int slotCount = 0;
        for (int i = 0; i < NobDefine.Constant.MAX_COLLECT_GROUP_COUNT; i++)
        {                        
            // CharGroupIndex is read for each of the MAX_COLLECT_GROUP_COUNT slots. A group with
            // no character data hides its slot.
            NobTableData.CharTableData tempT = Singleton<WorldData>.Instance.m_tableLoader.GetCharGroupData(collectT.CharGroupIndex[i]);
            // The parent of each icon is the slot frame, which is toggled as a whole.
            UISprite sliderMini = m_spCollects[i].transform.parent.GetComponent<UISprite>();
            UISprite sliderMini2 = m_spLevels[i].transform.parent.GetComponent<UISprite>();
            
            if (tempT == null)
            {
                //슬롯 비활성화
                sliderMini.gameObject.SetActive(false);
                sliderMini2.gameObject.SetActive(false);
            }
            else
            {
                //슬롯 이미지 변경
                m_spCollects[i].spriteName = tempT.basePath;
                m_spCollects[i].MakePixelPerfect();
                // The scale is set after MakePixelPerfect, so each icon ends at 30% of its native
                // sprite size.
                m_spCollects[i].transform.localScale = Vector3.one * 0.3f;

                m_spLevels[i].spriteName = tempT.basePath;
                m_spLevels[i].MakePixelPerfect();
                m_spLevels[i].transform.localScale = Vector3.one * 0.3f;

                //슬롯 데이터 설정(획득했으면 컬러, 획득안했으면 회색)
                if (curCollectData == null)
                {
                    // Grey marks a slot that is not earned; with no record, all shown slots are
                    // grey.
                    m_spCollects[i].color = new Color(0.156f, 0.156f, 0.156f);
                    m_spLevels[i].color = new Color(0.156f, 0.156f, 0.156f);
                }
                else
                {
                    // A slot turns white when its groupIndex appears in the player's collection
                    // list (top row) or max-level list (bottom row).
                    m_spCollects[i].color = curCollectData.collection_list.Contains(tempT.groupIndex) ? Color.white : new Color(0.156f, 0.156f, 0.156f);
                    m_spLevels[i].color = curCollectData.maxlv_list.Contains(tempT.groupIndex) ? Color.white : new Color(0.156f, 0.156f, 0.156f);
                }

                // 슬롯 활성화
                sliderMini.gameObject.SetActive(true);
                sliderMini2.gameObject.SetActive(true);

                // 슬롯 개수 체크
                slotCount++;
            }			

        }

        // Progress is the number of entries in the player's list over the visible slots. Example:
        // 3 entries and 4 slots give 0.75, shown as "75%".
        int collectPercentCount = curCollectData == null ? 0 : curCollectData.collection_list.Count;
        int levelPercentCount = curCollectData == null ? 0 : curCollectData.maxlv_list.Count;
        m_CollectSlider.value = (float)collectPercentCount / (float)slotCount;
        m_lbCollectRate.text = Util.CombineString(new string[] { Mathf.Round(m_CollectSlider.value * 100).ToString(), "%" });
        m_LevelSlider.value = (float)levelPercentCount / (float)slotCount;
        m_lbLevelRate.text = Util.CombineString(new string[] { Mathf.Round(m_LevelSlider.value * 100).ToString(), "%" });

        // dataList is walked in order and null entries are skipped; num packs the results into the
        // first child renderers.
        for (int i = 0; i < dataList.Length; i++)
        {
            NobTableData.CharTableData charT = dataList[i];
            if (charT != null)
            {
                childRenderList[num].SetData(charT, collectT.tableIndex);
                num++;
            }
        }
        // The child list is scrolled back to its start for the newly picked group.
        m_scrollView_child.SetDragAmount(0, 0, false);
        m_scrollView_child.ResetPosition();
    }

    /// <summary>
    /// When isReceive is true, the marker is shown, the collider is enabled and the button uses the
    /// active sprite and fixed label. When it is false, the collider is off so clicks are ignored,
    /// and isReward chooses between the two labels.
    /// </summary>
    public void SetCollectRewardBtn(bool isReceive, bool isReward = false)
    {
        m_trCollectComplete.gameObject.SetActive(isReceive ? true : false);
        m_btnCollectionReward.GetComponent<BoxCollider>().enabled = isReceive ? true : false;
        m_btnCollectionReward.GetComponent<UISprite>().spriteName = isReceive ? "BTN_022" : "BTN_024";

        if (!isReceive)
        {
            m_btnCollectionReward.SetLabel(isReward ? LanguageManager.GetText("UiText_907") : LanguageManager.GetText("UiText_908"));
        }
        else
        {
            m_btnCollectionReward.SetLabel(LanguageManager.GetText("UiText_908"));
        }
    }

    /// <summary>
    /// Same rules as SetCollectRewardBtn, applied to the max-level reward button and its marker.
    /// </summary>
    public void SetLevelRewardBtn(bool isReceive, bool isReward = false)
    {
        m_trLevelComplete.gameObject.SetActive(isReceive ? true : false);
        m_btnLevelReward.GetComponent<BoxCollider>().enabled = isReceive ? true : false;
        m_btnLevelReward.GetComponent<UISprite>().spriteName = isReceive ? "BTN_022" : "BTN_024";

        if (!isReceive)
        {
            m_btnLevelReward.SetLabel(isReward ? LanguageManager.GetText("UiText_907") : LanguageManager.GetText("UiText_908"));
        }
        else
        {
            m_btnLevelReward.SetLabel(LanguageManager.GetText("UiText_908"));
        }
    }

    void OnClickCollectReward()
    {
        if (curCollectData == null)
        {
            return;
        }

        // The data flags are checked again, so a click on a claimed or not-yet-earned reward sends
        // nothing.
        if(!curCollectData.isCollectionReward && curCollectData.isCollectionRewardAble)
        {
            curCollectRewardType = 1;
            SendCollectionReward();
        }
    }

    void OnClickMaxLevelReward()
    {
        if (curCollectData == null)
        {
            return;
        }

        // Sends only when the max-level reward is earned and not yet taken; the type 2 set here is
        // read back in the response.
        if(!curCollectData.isMaxLvReward && curCollectData.isMaxLvRewardAble)
        {
            curCollectRewardType = 2;
            SendCollectionReward();
        }
    }


    /// <summary>
    /// Requests the reward selected by curCollectRewardType for the group currently shown.
    /// ReceiveCollectionReward is passed as both callbacks.
    /// </summary>
    void SendCollectionReward()
    {
        noblesse.Req req = new noblesse.Req();
        req.protocol = Protocol.name.COLLECTION_REWARD;
        req.collection_reward = new noblesse.Packet.CollectionReward.Req();
        req.collection_reward.collect_type = curCollectRewardType;
        // The group sent is the CollectionIndex of curCollectData, the record picked in
        // OnClickMenu.
        req.collection_reward.collect_group = curCollectData.CollectionIndex;
        Singleton<NetworkManager>.Instance.Send(req, ReceiveCollectionReward, ReceiveCollectionReward, true);
    }

    /// <summary>
    /// On success it shows the reward popup, adds the item to currency, marks the reward claimed
    /// locally and refreshes the menu and lobby badge. Known error results show a toast, and all
    /// others go to the network manager.
    /// </summary>
    void ReceiveCollectionReward(noblesse.Ack res)
    {
        if (res.result == Result.tag.SUCCESS)
        {
            noblesse.Common.ItemInfo itemInfo = res.collection_reward.reward_item;

            ItemData itemData = new ItemData(itemInfo.item_id);
            itemData.amount = itemInfo.item_cnt;

            //여기선 팝업오픈
            LobbyUIManager.Instance.m_lobbyPopupBox.Open(
                LOBBY_POPUP_TYPE.Reward_Present,
                itemInfo.item_id,
                itemInfo.item_cnt,
                false,
                LanguageManager.GetText("col.pop.01"));

            //유저 데이터 갱신

            Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrencyPlus((ITEM_TYPE)itemInfo.item_id, itemInfo.item_cnt);
            
            // The claimed flag is set on the cached record instead of being fetched again. The
            // button then shows the disabled, already-earned state.
            if (curCollectRewardType == 1)
            {
                curCollectData.isCollectionReward = true;
                SetCollectRewardBtn(false, true);
            }
            else if (curCollectRewardType == 2)
            {
                curCollectData.isMaxLvReward = true;
                SetLevelRewardBtn(false, true);
            }

            // Re-sets menu data only; the slot and slider display stays as drawn by the last
            // OnClickMenu.
            SetMenu();

            // The lobby collection badge follows whether any group still has a claimable reward.
            LobbyUIManager.Instance.underMenu.SetNewIconActive(LobbyNewIconType.Lobby_Collection, Singleton<WorldData>.Instance.m_playerData.m_collectionData.isCollectionRewardAble());
        }
        else if (res.result == Result.tag.LOW_LEVEL)
        {
            // The server refused because of level; nothing is changed locally.
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_909"));
        }
        else if (res.result == Result.tag.DATA_NOT_FOUND)
        {
            Debuger.LogError("reward data not found");

            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_910"));
           
        }
        else
        {
            // Any other result is passed to the shared network error handling.
            Singleton<NetworkManager>.Instance.OnHandleNetworkError(res);
        }
    }
}
