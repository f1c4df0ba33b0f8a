/*
 * Lists a selected map's rewards in a scrolling grid, with exp and gold labels. Init creates one
 * template slot, and AddSlot clones it to grow a pool that never shrinks. Draw picks a layout by
 * map mode, fills slots, hides the rest, then repositions the grid and resets the scroll. Draw
 * sets each slot's NoblessButton functionName to route clicks to OnClickSlot, OnClickSingleItem or
 * OnClickBox. ValueComponent.linkedIndex carries the reward table index, item index or box reward
 * id each handler expects. Init must run before Draw, because AddSlot copies m_items[0].
 */
using UnityEngine;
using System.Collections.Generic;
using ClientCommon;
using noblesse;
using static noblesse.Define;
using static noblesse.Packet;
using NetWork;

/// <summary>
/// 스테이지 보상
/// </summary>
public class RewardWidget : MonoBehaviour
{
    UIScrollView m_scrollView;							//스크롤 뷰 
    UIGrid m_grid;                                      //UI 그리드 컴포넌트
    /// <summary>
    /// Slot pool; entry 0 is the template that AddSlot clones, and earlier draws can leave it
    /// larger than the current map needs.
    /// </summary>
    List<SlotData> m_items;								//인벤토리 슬롯

    UILabel lbExp;
    UILabel lbGold;

    public void Init()
    {
        m_scrollView = transform.Find("Scroll View").GetComponent<UIScrollView>();
        m_grid = m_scrollView.transform.Find("Grid").GetComponent<UIGrid>();
        lbExp = transform.Find("Bubble/LabelExpValue").GetComponent<UILabel>();
        lbGold = transform.Find("Bubble/LabelGoldValue").GetComponent<UILabel>();
        m_items = new List<SlotData>();

        var obj = ResourcesLoader.Load("UI/Common/Slot"); //슬롯 UI 불러옴
        var go = Instantiate(obj) as GameObject;
        // The added UIDragScrollView and ValueComponent are copied into every clone, because
        // AddSlot instantiates this object.
        go.AddComponent<UIDragScrollView>();
        go.AddComponent<ValueComponent>();
        go.transform.parent = m_grid.transform;
        // AddSlot copies this scale to each clone.
        go.transform.localScale = Vector3.one * 0.7f;
        m_grid.Reposition();
        var sd = go.GetComponent<SlotData>();
        sd.Init(true, gameObject, "OnClickSlot");
        m_items.Add(sd);
    }

    /// <summary>
    /// 들어가야할 슬롯의 개수만큼 만들어줌.
    /// 최초의 복사대상이아이템을 찾아야 한다
    /// </summary>
    private void AddSlot(int count)
    {
        // Instantiate copies the template with its added components, so clones also carry
        // UIDragScrollView and ValueComponent.
        SlotData copy = m_items[0];
        Transform copyTr = copy.transform;

        // Starts from the current pool size, so a count at or below it creates nothing; for
        // example, a pool of 2 and a count of 5 creates 3 clones.
        for (int i = m_items.Count; i < count; i++)
        {
            Transform findObj = (Transform)Instantiate(copyTr);
            SlotData data = findObj.GetComponent<SlotData>();

            m_items.Add(data);
            findObj.parent = m_grid.transform;
            findObj.localScale = copyTr.localScale;
            // Each clone is initialised again so its clicks target this widget.
            data.Init(true, gameObject, "OnClickSlot");
        }
    }

    /// <summary>
    /// 스테이지 보상 화면 보여줌.
    /// </summary>
    public void Draw(NobTableData.MapInfoData mapData)
    {
        // A null map only zeroes the labels; the slots, grid and scroll position are left as they
        // were.
        if (mapData == null)
        {
            lbExp.text = "0";
            lbGold.text = "0";
            return;
        }

        if (mapData.mode == DungeonMode.STORY_MODE)
        {
            // Story mode uses exactly four box slots: the pool is grown to at least four, then all
            // are hidden before the boxes are shown.
            AddSlot(4);
            Clear();
            for (int i = 0; i < 4; i++)
            {
                SlotData pData = m_items[i];
                ItemData itemData = new ItemData();
                int rewardRate = 0;
                switch (i)
                {
                    case 0:
                        // A box id of 0 means no box; that slot stays hidden and the grid closes
                        // the gap on reposition.
                        itemData = mapData.boxID_1 == 0 ? null : new ItemData(mapData.boxID_1);
                        rewardRate = mapData.boxReward_1;
                        break;
                    case 1:
                        itemData = mapData.boxID_2 == 0 ? null : new ItemData(mapData.boxID_2);
                        rewardRate = mapData.boxReward_2;
                        break;
                    case 2:
                        itemData = mapData.boxID_3 == 0 ? null : new ItemData(mapData.boxID_3);
                        rewardRate = mapData.boxReward_3;
                        break;
                    case 3:
                        itemData = mapData.boxID_4 == 0 ? null : new ItemData(mapData.boxID_4);
                        rewardRate = mapData.boxReward_4;
                        break;
                }

                if (itemData == null)
                {
                    pData.gameObject.SetActive(false);
                }
                else
                {
                    pData.GetComponent<NoblessButton>().functionName = "OnClickBox";
                    // OnClickBox passes linkedIndex to GetRewardList as a reward id, so the
                    // boxReward value stored here must be a reward list id.
                    pData.GetComponent<ValueComponent>().linkedIndex = rewardRate;
                    pData.SetItemData(itemData, false);
                    pData.gameObject.SetActive(true);
                }
            }
        }
        // 모드가 PVP인 경우
        else if (mapData.mode == DungeonMode.PVP_MODE)
        {
            // The map row is looked up again by tableIndex to read its evolution reward and shard
            // fields.
            NobTableData.MapInfoData table = Singleton<WorldData>.Instance.m_tableLoader.GetMapInfoData(mapData.tableIndex);

            AddSlot(2);

            // All pooled slots are hidden first, because earlier draws may have left extra slots
            // visible.
            for (int i = 0; i < m_items.Count; i++)
            {
                SlotData pData = m_items[i];
                pData.gameObject.SetActive(false);
            }

            // Slot 0 shows the evolution reward and slot 1 shows the shard reward, each with its
            // table amount; clicks go to OnClickSingleItem with the item index.
            ItemData item = new ItemData(table.EvolutionReward);
            item.amount = table.EvolutionRewardCount;
            m_items[0].SetItemData(item, false);
            m_items[0].GetComponent<NoblessButton>().functionName = "OnClickSingleItem";
            m_items[0].GetComponent<ValueComponent>().linkedIndex = table.EvolutionReward;
            m_items[0].gameObject.SetActive(true);

            ItemData itemShard = new ItemData(table.rewardIndex);
            itemShard.amount = table.rewardAmount;
            m_items[1].SetItemData(itemShard, false);
            m_items[1].GetComponent<NoblessButton>().functionName = "OnClickSingleItem";
            m_items[1].GetComponent<ValueComponent>().linkedIndex = table.rewardIndex;
            m_items[1].gameObject.SetActive(true);

            lbExp.text = Util.IntToStrBySpecificCulture(mapData.rewardAccountExp);
            lbGold.text = Util.IntToStrBySpecificCulture(mapData.rewardGold);

            m_grid.Reposition();
            m_scrollView.ResetPosition();
            m_scrollView.SetDragAmount(0f, 0f, false);
        }
        // 모드가 지옥맵인 경우
        else if (mapData.mode == DungeonMode.HELL_MODE)
        {
            // Hell mode reserves five slots: up to four boxes, then the evolution reward in the
            // first slot without a box.
            AddSlot(5);
            Clear();

            // The state stays NONE while boxes are found. At the first missing box it becomes
            // BOX_REWARD_NONE, that slot gets the evolution reward, and REWARD_DRAW_END skips the
            // later slots. For example, with boxes 1 and 2 set and box 3 at 0, slots 0 and 1 show
            // boxes, slot 2 shows evolution, and slots 3 and 4 stay hidden. With all four boxes
            // set, i = 4 matches no case, so slot 4 gets the evolution reward.
            RewardDrwState nextState = RewardDrwState.NONE;
            for (int i = 0; i < 5; i++)
            {
                SlotData pData = m_items[i];
                pData.gameObject.SetActive(false);

                int rewardRate = 0;
                ItemData itemData = null;

                if (nextState == RewardDrwState.NONE)
                {
                    switch (i)
                    {
                        case 0:
                            itemData = mapData.boxID_1 == 0 ? null : new ItemData(mapData.boxID_1);
                            rewardRate = mapData.boxReward_1;
                            break;
                        case 1:
                            itemData = mapData.boxID_2 == 0 ? null : new ItemData(mapData.boxID_2);
                            rewardRate = mapData.boxReward_2;
                            break;
                        case 2:
                            itemData = mapData.boxID_3 == 0 ? null : new ItemData(mapData.boxID_3);
                            rewardRate = mapData.boxReward_3;
                            break;
                        case 3:
                            itemData = mapData.boxID_4 == 0 ? null : new ItemData(mapData.boxID_4);
                            rewardRate = mapData.boxReward_4;
                            break;
                    }

                    if (itemData == null && nextState == RewardDrwState.NONE)
                    {
                        pData.gameObject.SetActive(false);
                        nextState = RewardDrwState.BOX_REWARD_NONE;
                    }
                    else
                    {
                        pData.GetComponent<NoblessButton>().functionName = "OnClickBox";
                        pData.GetComponent<ValueComponent>().linkedIndex = rewardRate;
                        pData.SetItemData(itemData, false);
                        pData.gameObject.SetActive(true);
                    }

                    if (nextState == RewardDrwState.BOX_REWARD_NONE)
                    {
                        NobTableData.MapInfoData table = Singleton<WorldData>.Instance.m_tableLoader.GetMapInfoData(mapData.tableIndex);

                        // Without a table row or a positive EvolutionReward, the slot stays
                        // hidden, but the state still ends the loop's drawing.
                        if (table != null && table.EvolutionReward > 0)
                        {
                            itemData = new ItemData(table.EvolutionReward);
                            itemData.amount = table.EvolutionRewardCount;
                            m_items[i].SetItemData(itemData, false);
                            m_items[i].GetComponent<NoblessButton>().functionName = "OnClickSingleItem";
                            m_items[i].GetComponent<ValueComponent>().linkedIndex = table.EvolutionReward;
                            m_items[i].gameObject.SetActive(true);
                        }

                        nextState = RewardDrwState.REWARD_DRAW_END;
                    }
                }
            }
        }
        // 모드가 PVP, Hell 이 아닌 경우
        else
        {
            // Other modes list the map's reward table entries, one slot per non-empty entry.
            List<NobTableData.RewardTableData> rewardLst = Singleton<WorldData>.Instance.m_tableLoader.GetRewardList(mapData.rewardIndex);

            if (mapData.mode == DungeonMode.DAILY_MODE)
            {
                // Daily maps also append their four boxes as Item_Package entries; box ids of 0
                // are dropped by the skip below.
                rewardLst.Add(new NobTableData.RewardTableData()
                {
                    itemIndex = mapData.boxID_1,
                    tableIndex = mapData.boxID_1,
                    category = NobDefine.ITEM_CATEGORY.Item_Package
                });
                rewardLst.Add(new NobTableData.RewardTableData()
                {
                    itemIndex = mapData.boxID_2,
                    tableIndex = mapData.boxID_2,
                    category = NobDefine.ITEM_CATEGORY.Item_Package
                });
                rewardLst.Add(new NobTableData.RewardTableData()
                {
                    itemIndex = mapData.boxID_3,
                    tableIndex = mapData.boxID_3,
                    category = NobDefine.ITEM_CATEGORY.Item_Package
                });
                rewardLst.Add(new NobTableData.RewardTableData()
                {
                    itemIndex = mapData.boxID_4,
                    tableIndex = mapData.boxID_4,
                    category = NobDefine.ITEM_CATEGORY.Item_Package
                });
            }

            // The pool is sized for every list entry, including the empty ones skipped below.
            AddSlot(rewardLst.Count);

            int rewardCount = 0;
            for (int i = 0; i < rewardLst.Count; i++)
            {
                NobTableData.RewardTableData rewardData = rewardLst[i];
                // Entries with itemIndex 0 use no slot, and rewardCount packs the shown entries
                // together. For example, entries [A, 0, B] fill slots 0 and 1 and leave slot 2
                // hidden.
                if (rewardData.itemIndex == 0)
                {
                    continue;
                }

                SlotData pData = m_items[rewardCount];

                if (rewardData.category.Equals(NobDefine.ITEM_CATEGORY.Character))
                {
                    CharData charData = new CharData(rewardData.itemIndex);
                    pData.SetCharData(charData, false);
                }
                else
                {
                    ItemData itemData = new ItemData(rewardData.itemIndex);
                    pData.SetItemData(itemData, false);
                }

                pData.GetComponent<NoblessButton>().functionName = "OnClickSlot";
                // OnClickSlot receives the reward table index; for appended daily boxes, this is
                // the box id.
                pData.GetComponent<ValueComponent>().linkedIndex = rewardData.tableIndex;
                pData.gameObject.SetActive(true);

                rewardCount++;
            }

            // Pool slots after the last filled one are hidden.
            for (int i = rewardCount; i < m_items.Count; i++)
            {
                SlotData pData = m_items[i];
                pData.gameObject.SetActive(false);
            }
        }

        // The shared tail sets the labels, repositions the grid and scrolls back to the start.
        lbExp.text = Util.IntToStrBySpecificCulture(mapData.rewardAccountExp);
        lbGold.text = Util.IntToStrBySpecificCulture(mapData.rewardGold);
        m_grid.Reposition();
        m_scrollView.ResetPosition();
        m_scrollView.SetDragAmount(0f, 0f, false);
    }

    /// <summary>
    /// Steps of the Hell-mode draw in Draw.
    /// </summary>
    enum RewardDrwState
    {
        NONE = 0,
        BOX_REWARD_NONE = 1,
        EVOLVE_REWARD_NONE = 2,
        REWARD_DRAW_END = 3
    }

    /// <summary>
    /// Opens a character or item info popup based on the slot's current type; Skill slots do
    /// nothing.
    /// </summary>
    private void OnClickSlot(GameObject go)
    {
        int _index = go.GetComponent<ValueComponent>().linkedIndex;
        NobTableData.RewardTableData _rewardData = Singleton<WorldData>.Instance.m_tableLoader.GetRewardData(_index);
        SlotData _uiWindow = go.GetComponent<SlotData>();
        switch (_uiWindow.CurSlotType)
        {
            case NobDefine.Slot_Type.Character:
                CommonMsgBox.instance.ShowCharInfoPopup(_uiWindow.GetCharData());
                break;
            case NobDefine.Slot_Type.Item:
                CommonMsgBox.instance.DrawChattingItemInfoPopup(_uiWindow.GetItemData());
                break;
            case NobDefine.Slot_Type.Skill:
                break;
        }
    }

    private void OnClickSingleItem(GameObject go)
    {
        int _index = go.GetComponent<ValueComponent>().linkedIndex;
        // The item is rebuilt from its index alone, so the popup does not get the amount shown on
        // the slot.
        ItemData itemData = new ItemData(_index);
        CommonMsgBox.instance.DrawChattingItemInfoPopup(itemData);
    }

    private void OnClickBox(GameObject obj)
    {
        int rewardID = obj.GetComponent<ValueComponent>().linkedIndex;
        // linkedIndex holds the box's reward id, and its whole reward list is shown in the lobby
        // popup.
        List<NobTableData.RewardTableData> _rewardList = Singleton<WorldData>.Instance.m_tableLoader.GetRewardList(rewardID);
        LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Reward_List, _rewardList, LanguageManager.GetText("UiText_350"), LanguageManager.GetText("UiText_351"), "UiText_631");
    }

    /// <summary>
    /// 현재 보여지는 슬롯을 다 숨긴다(초기화).
    /// </summary>
    public void Clear()
    {
        for (int i = 0; i < m_items.Count; i++)
        {
            SlotData pData = m_items[i];
            pData.gameObject.SetActive(false);
        }
    }
}
