/*
 * Shows a level-up reward package. Init reads the player's goods condition for m_type and takes
 * its level range from it. It clones the first grid row until there is one row per reward and
 * binds each row to one entry of item_list. Draw sets the buy button and each row's state from the
 * player's purchase record, then refreshes the matching lobby button if one is registered.
 * Claiming a row sends a reward request, and a successful reply records that row's level in
 * reward_list and redraws the view.
 */
using noblesse;
using static noblesse.Packet.PurchaseList;
using System.Collections.Generic;
using UnityEngine;

public class SpecialPackageViewGrowUp : SpecialPackageViewBase
{
    UIScrollView m_scrollView;

    UIGrid m_grid;

    List<GrowUpItemRenderer> m_itemList;

    GrowUpItemRenderer m_itemPrefab;

    // 조건충족 시작레벨
    public int m_MinLv;
    // 조건충족 끝레벨
    public int m_MaxLv;

    public override void Init(System.Action acNext)
    {
        base.Init(acNext);

        m_GoodsIdx = Singleton<WorldData>.Instance.m_playerData.GetGoodsCondition(m_type).goods_idx;

        m_btnBuy.IsColorChange = false;

        m_scrollView = transform.Find("Scroll View").GetComponent<UIScrollView>();
        m_grid = transform.Find("Scroll View/Grid").GetComponent<UIGrid>();

        noblesse.Packet.PurchaseList.Ack.InfoGoods condition = Singleton<WorldData>.Instance.m_playerData.GetGoodsCondition(m_type);

        if (condition == null)
        {
            Debuger.LogError("PurchaseList is null " + m_GoodsIdx);
            return;
        }

        // Only limit_type 7 is read as a level range: the minimum comes from limit_count and the
        // maximum is fixed at 999. Any other value logs an error and leaves both level fields
        // unchanged.
        if (condition.limit_type == 7)
        {
            m_MinLv = condition.limit_count;
            m_MaxLv = 999;
        }
        else
        {
            Debuger.LogError("Go Wrong Limit_Type value = " + condition.limit_type);
        }

        m_itemList = new List<GrowUpItemRenderer>();
        // The grid's existing row "item (1)" is both the clone template and the first row, so the
        // list starts with one entry.
        m_itemPrefab = transform.Find("Scroll View/Grid/item (1)").GetComponent<GrowUpItemRenderer>();

        m_itemList.Add(m_itemPrefab);

        // delivery_value1 is parsed as the number of reward rows, and a non-numeric value makes
        // int.Parse throw. For example, "5" keeps the template and clones four more rows.
        int itemCount = int.Parse(condition.delivery_value1);
        AddSlot(itemCount);

        // Rows are bound only for GOODS_ATTAIN_STACK goods, so item_list must hold at least
        // itemCount entries. Row i gets the level from item_list[i]. The three level-up types
        // share one path; any other type logs and stops binding the remaining rows.
        if (condition.goods_type == noblesse.Define.GoodsType.GOODS_ATTAIN_STACK)
        {
            for (int i = 0; i < itemCount; i++)
            {
                GrowUpItemRenderer item = m_itemList[i];
                switch (m_type)
                {
                case WindowSpecialPackage.type.LevelUpPackage_1:
                    item.Init(OnClickGetReward, condition.item_list[i].delivery_value, condition.item_list);
                    break;
                case WindowSpecialPackage.type.LevelUpPackage_2:
                    item.Init(OnClickGetReward, condition.item_list[i].delivery_value, condition.item_list);
                    break;
                case WindowSpecialPackage.type.LevelUpPackage_3:
                    item.Init(OnClickGetReward, condition.item_list[i].delivery_value, condition.item_list);
                    break;
                default:
                    Debug.LogError("undefined type : " + m_type);
                    return;
                }
            }
        }
    }

    protected override void Draw()
    {
        SetTexture(m_type);

        var pkg = Singleton<WorldData>.Instance.m_playerData.GetPackageInfo(m_GoodsIdx);

        if (pkg != null)
        {   // have package
            var playerLv = Singleton<WorldData>.Instance.m_playerData.Level;

            // An owned package cannot be bought again, so the button is disabled and shows the
            // bought label.
            m_btnBuy.isEnabled = false;
            m_btnBuy.SetLabelKey("UiText_776");

            for (int i = 0; i < m_itemList.Count; ++i)
            {
                // Each row starts claimable. It becomes collected if its level is already in
                // reward_list, otherwise locked while the player's level is below it. A row level
                // of zero or less shows as collected. Example: player level 30 with reward_list
                // {10} gives row 10 collected, row 20 claimable and row 40 locked.
                GrowUpItemRenderer.state s = GrowUpItemRenderer.state.enabled;

                var item = m_itemList[i];

                // check buy list 
                foreach (int lv in pkg.reward_list)
                {
                    if (item.m_lv.Equals(lv))
                    {
                        s = GrowUpItemRenderer.state.geted;
                        break;
                    }
                }

                if (s == GrowUpItemRenderer.state.enabled)
                {
                    if (playerLv < item.m_lv)
                    {
                        s = GrowUpItemRenderer.state.disabled;
                    }

                    if (item.m_lv <= 0)
                    {
                        s = GrowUpItemRenderer.state.geted;
                    }
                }

                item.setState(s);
            }
        }
        else
        {   // not buy
            // Buying is offered only when the player's level is strictly above m_MinLv and at most
            // m_MaxLv. With m_MinLv 20, a level 20 player is refused and a level 21 player is
            // allowed.
            bool check = (Singleton<WorldData>.Instance.m_playerData.Level > m_MinLv) && !(Singleton<WorldData>.Instance.m_playerData.Level > m_MaxLv);

            if (!check)
            {
                m_btnBuy.isEnabled = false;
                m_btnBuy.SetLabelKey("UiText_785");
            }
            else
            {
                m_btnBuy.isEnabled = true;
                var info = Singleton<WorldData>.Instance.m_playerData.GetGoodsInfo(m_GoodsIdx);
                if (SDKManager.isAndroid)
                    m_btnBuy.SetLabel("¥" + Util.NumToCommaStr(info.aos_price));
                else
                    m_btnBuy.SetLabel("¥" + Util.NumToCommaStr(info.ios_price));
            }

            // Until the package is bought, no reward row can be claimed.
            foreach (var item in m_itemList)
            {
                item.setState(GrowUpItemRenderer.state.disabled);
            }
        }

        m_btnBuy.GetComponent<UISprite>().spriteName = m_btnBuy.isEnabled == true ? "BTN_002" : "BTN_004";

        // The registry is created if missing, and only the lobby button registered for this type
        // is refreshed.
        if (WindowSpecialPackage.m_dicLobbyBtns == null)
        {
            WindowSpecialPackage.m_dicLobbyBtns = new Dictionary<WindowSpecialPackage.type, SpecialPackageLobbyButton>();
        }

        if (WindowSpecialPackage.m_dicLobbyBtns.ContainsKey(m_type))
        {
            WindowSpecialPackage.m_dicLobbyBtns[m_type].Refresh();
        }
    }

    /// <summary>
    /// Row whose claim is in flight; the reply handler reads its level, so a second click before
    /// the reply replaces it.
    /// </summary>
    GrowUpItemRenderer m_curItem;

    /// <summary>
    /// Sends a claim identified by goods index, the row's level as reward_value, and the pay_id
    /// from the player's record of this package. GetPackageInfo is dereferenced here, so the
    /// package must already be owned.
    /// </summary>
    void OnClickGetReward(GrowUpItemRenderer item)
    {
        m_curItem = item;
        noblesse.Req req = new noblesse.Req();
        req.protocol = noblesse.Protocol.name.REWARD_PACKAGE_ITEM;
        req.reward_package_item = new noblesse.Packet.RewardPackageItem.Req();
        req.reward_package_item.goods_idx = m_GoodsIdx;
        req.reward_package_item.reward_value = m_curItem.m_lv;
        req.reward_package_item.pay_id = Singleton<WorldData>.Instance.m_playerData.GetPackageInfo(m_GoodsIdx).pay_id;
        Singleton<NetWork.NetworkManager>.Instance.Send(req, OnReciveRewardPackageItem);
    }

    /// <summary>
    /// Non-success replies are ignored. On success the level is added to the local reward_list, the
    /// record is stored back, a toast is shown and the view redraws. A level already present only
    /// logs.
    /// </summary>
    void OnReciveRewardPackageItem(noblesse.Ack res)
    {
        if (res.result == noblesse.Result.tag.SUCCESS)
        {
            var info = Singleton<WorldData>.Instance.m_playerData.GetPackageInfo(m_GoodsIdx);

            if (info.reward_list.Contains(m_curItem.m_lv))
            {
                Debuger.LogError("already recived : " + m_curItem.m_lv);
            }
            else
            {
                info.reward_list.Add(m_curItem.m_lv);
                Singleton<WorldData>.Instance.m_playerData.SetPackageInfo(info);
                CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_786"));
                Draw();
            }

            // 만랩도 즉시 반영 되도록 우편함 아이콘에 동그라미 표시 처리
            if (EventLobbyPresent.instance != null)
            {
                EventLobbyPresent.instance.IsRefresh = true;
                LobbyUIManager.Instance.topMenu.SetPostIcon(EventLobbyPresent.instance.IsRefresh);
            }
        }
    }

    protected override void setActive(bool b)
    {
        base.setActive(b);
        if (b)
            m_scrollView.SetDragAmount(0, 0, false);   // 위치 초기화
    }

    /// <summary>
    /// Clones the template until the list holds count rows, parenting each to the grid with unit
    /// scale and zero position and leaving it inactive. A count at or below the current size adds
    /// nothing. Reposition then lays out the grid.
    /// </summary>
    void AddSlot(int count)
    {
        Transform tr = m_itemPrefab.transform;

        for (int i = m_itemList.Count; i < count; ++i)
        {
            Transform t = GameObject.Instantiate(tr) as Transform;
            GrowUpItemRenderer tile = t.GetComponent<GrowUpItemRenderer>();
            m_itemList.Add(tile);
            t.parent = m_grid.transform;
            t.localScale = Vector3.one;
            t.localPosition = Vector3.zero;
            t.gameObject.SetActive(false);
        }

        m_grid.Reposition();
    }
}
