/*
 * Builds the growth-package reward UI. GrowUpItemRenderer fills one row for a single level from
 * the package item list and reports button presses to its owner through a callback.
 * SpecialPackageLobbyButtonGrowUp counts the rewards the player can claim and drives a badge on
 * the lobby button. A row must go through Init before setState is called, because setState works
 * on the button that Init looks up.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

using Debug = UnityEngine.Debug;

/// <summary>
/// 표시방식 : 보유중인 미션 렙에 해당하는 보상 표시
/// </summary>
public class GrowUpItemRenderer : MonoBehaviour
{
    /// <summary>
    /// The owner's callback, set in Init and invoked with this row when its button is pressed.
    /// OnDestroy clears it.
    /// </summary>
    Action<GrowUpItemRenderer> m_acGetItem;

    NoblessButton m_btnGet;

    public int m_rewardID;
    public int m_lv;

    public enum state { none, disabled, enabled, geted, max };

    /// <summary>
    /// Only items whose delivery_value equals lv feed this row. If several items match, each later
    /// one overwrites the icon and the amount label. m_rewardID ends as the last match's item_idx,
    /// and that includes a gacha-all item that is otherwise skipped.
    /// </summary>
    public void Init(System.Action<GrowUpItemRenderer> acGetItem, int lv, List<noblesse.Packet.PurchaseList.Ack.InfoGoods.InfoItem> items)
    {
        m_acGetItem = acGetItem;
        
        m_lv = lv;

        string title = LanguageManager.GetText("UiText_780");
        // Level 1 uses the plain title text. Any higher level is formatted into the other text, so
        // lv 5 fills its placeholder with 5.
        if (m_lv > 1)
            title = string.Format(LanguageManager.GetText("UiText_781"), m_lv);
        transform.Find("LabelLv").GetComponent<UILabel>().text =  title;

        UISprite iconSprite = transform.Find("SpriteIcon").GetComponent<UISprite>();
        UILabel amountLabel = transform.Find("LabelAmount").GetComponent<UILabel>();

        for (int i = 0; i < items.Count; i++)
        {
            if (items[i].delivery_value == lv)
            {
                m_rewardID = items[i].item_idx;

                if (items[i].item_category == (int)noblesse.Define.ItemCategoryType.ITEM_CATEGORY_HERO)
                {
                    NobTableData.CharTableData data = WorldData.Instance.m_tableLoader.GetCharData(items[i].item_idx);
                    if (data == null)
                    {
                        Debuger.LogError("Character not found " + items[i].item_idx);
                        // Returning here skips binding the button and activating the row, so a row
                        // whose table entry is missing stays as it was.
                        return;
                    }

                    iconSprite.atlas = WorldData.Instance.m_atlasManager.GetAtlas("HeroIcon");
                    iconSprite.spriteName = data.basePath;
                    iconSprite.MakePixelPerfect();
                    iconSprite.transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);

                    amountLabel.text = data.name;
                }
                else if( items[i].item_category == (int)noblesse.Define.ItemCategoryType.ITEM_CATEGORY_GACHA_ALL )
                {
                    continue;
                }
                else
                {
                    NobTableData.ItemTableData data = WorldData.Instance.m_tableLoader.GetItemData(items[i].item_idx);
                    if (data == null)
                    {
                        Debuger.LogError("Item not found " + items[i].item_idx);
                        return;
                    }

                    iconSprite.atlas = WorldData.Instance.m_atlasManager.GetAtlas("BloodStone");
                    iconSprite.spriteName = data.iconName;
                    iconSprite.MakePixelPerfect();
                    iconSprite.transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);

                    amountLabel.text = data.name + " X" + Util.NumToCommaStr(items[i].item_count);
                }
            }
        }

        m_btnGet = transform.Find("btnGet").GetComponent<NoblessButton>();
        m_btnGet.IsColorChange = false;
        // The button reaches OnclickBtn through this name string, so the string and the method
        // name must stay in step.
        m_btnGet.setMethod(gameObject, "OnclickBtn", string.Empty, string.Empty);

        gameObject.SetActive(true);
    }

    void OnclickBtn()
    {
        if (m_acGetItem != null)
            m_acGetItem(this);
    }

    /// <summary>
    /// Maps the state to a label key. The states none and max fall to the default branch and show
    /// the enum name itself. Only the enabled state gets the enabled sprite and a clickable button.
    /// </summary>
    public void setState(state t)
    {
        switch (t)
        {
            case state.disabled:
                m_btnGet.SetLabelKey("UiText_782");
                break;
            case state.enabled:
                m_btnGet.SetLabelKey("UiText_783");
                break;
            case state.geted:
                m_btnGet.SetLabelKey("UiText_784");
                break;
            default:
                m_btnGet.SetLabel(t.ToString());
                break;
        }

        m_btnGet.GetComponent<UISprite>().spriteName = t == state.enabled ? "btn_special_enabled" : "btn_special_disabled";

        m_btnGet.isEnabled = t == state.enabled;
    }

    void OnDestroy()
    {
        m_acGetItem = null;
    }
}

public class SpecialPackageLobbyButtonGrowUp : SpecialPackageLobbyButton {
    GameObject m_oNoti;
    UILabel m_lbNotiCnt;
    protected override void Init()
    {
        base.Init();

        m_oNoti = transform.Find("noti").gameObject;
        m_lbNotiCnt = m_oNoti.GetComponentInChildren<UILabel>();
        m_oNoti.SetActive(false);

        m_GoodsIdx = WorldData.Instance.m_playerData.GetGoodsCondition(m_type).goods_idx;
        m_btn.setMethod(gameObject, "OnClickBtn", string.Empty, string.Empty);
        Refresh();
    }

    /// <summary>
    /// The badge shows when package info exists and either some rewards are unclaimed or the player
    /// is below the last level in the package.
    /// </summary>
    public override void Refresh()
    {
        base.Refresh();

        WindowSpecialPackage.PackageInfo pk = WorldData.Instance.m_playerData.GetPackageInfo(m_GoodsIdx);

        bool b = null != pk;
        int cnt = 0;
        if( b )
        {
            noblesse.Packet.PurchaseList.Ack.InfoGoods gg = WorldData.Instance.m_playerData.GetGoodsCondition(m_type);

            int myLv = WorldData.Instance.m_playerData.Level;

            int topLvInPack = 0;
            for( int i =0; i < gg.item_list.Count; i++)
            {
                // delivery_value holds the reward level. The same value is looked up in
                // reward_list to tell whether that reward was claimed.
                int lv = gg.item_list[i].delivery_value;
                int rewardId = gg.item_list[i].delivery_value;

                // Entries with level 0 are skipped entirely, so they are never counted and never
                // move topLvInPack.
                if (lv == 0)
                { // 조합상자 이면 임시아이템은 생략

                }
                else
                {
                    // Ends as the last non-zero level in list order, which is not necessarily the
                    // largest.
                    topLvInPack = gg.item_list[i].delivery_value;
                    if (!pk.reward_list.Contains( rewardId ) && gg.item_list[i].delivery_value <= myLv)
                        cnt++;
                }

            }

            // Example: levels 10, 20 and 30, player level 25, and reward_list holding 10. Level 20
            // is unclaimed and 30 is too high, so cnt is 1 and b is true. At level 35 with every
            // reward claimed, cnt is 0 and b is false, which hides the badge.
            b = !(myLv >= topLvInPack && cnt==0);

        }

        if( null != m_oNoti )
            m_oNoti.SetActive(b);
        if (null != m_lbNotiCnt)
            m_lbNotiCnt.text = cnt.ToString();
    }
}
