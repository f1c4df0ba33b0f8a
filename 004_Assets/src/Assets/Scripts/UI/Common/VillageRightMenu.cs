/*
 * Sets up the lobby's right-hand menu. Init finds fixed child objects by name and routes the
 * attend, two special-attend and first-charge buttons to handlers that open lobby windows.
 * SetButtonInfo then walks the goods list from GetGoodsShowPanel(11) and switches on each entry's
 * show_condition. For a matching entry it copies the sprite and name onto a button, attaches a
 * lobby button component once and activates it. The three level-up stages share one button, and a
 * later stage shows only once the previous stage's package meets its delivery count. A CRM entry
 * shows only when it is the last CRM goods that LastCRMCheck accepts.
 */
using UnityEngine;
using System.Collections.Generic;

public class VillageRightMenu : MonoBehaviour
{
    private Transform m_transform;

    private NoblessButton m_btnAttend;
    private NoblessButton m_btnSpecialAttend_1;
    private NoblessButton m_btnSpecialAttend_2;
    private NoblessButton m_btnFirstCharge;

    private GameObject m_goLevelUpPackage;
    private GameObject m_crmPackage;
    private GameObject m_seasonCard;
    private GameObject m_monthCard;
    private GameObject m_weekCard;
    
    public void Init()
    {
        m_transform = transform;

        m_btnAttend = m_transform.Find("Btn_Attend").GetComponent<NoblessButton>();
        m_btnAttend.setMethod(gameObject, "OnClick_Attend");

        m_btnSpecialAttend_1 = m_transform.Find("Btn_Special_1").GetComponent<NoblessButton>();
        m_btnSpecialAttend_1.setMethod(gameObject, "OnClick_SpecialAttend_1");

        m_btnSpecialAttend_2 = m_transform.Find("Btn_Special_2").GetComponent<NoblessButton>();
        m_btnSpecialAttend_2.setMethod(gameObject, "OnClick_SpecialAttend_2");

        m_btnFirstCharge = m_transform.Find("Btn_First").GetComponent<NoblessButton>();
        m_btnFirstCharge.setMethod(gameObject, "OnClick_FirstCharge");

        // The first-charge button shows only while IsFirstChargeRubyAccount is false.
        m_btnFirstCharge.gameObject.SetActive(!Singleton<WorldData>.Instance.m_playerData.IsFirstChargeRubyAccount());

        // These package and card objects are only found here; SetButtonInfo only ever activates
        // them, so any it does not match keep their scene state.
        m_goLevelUpPackage = m_transform.Find("Btn_LevelUpPackage").gameObject;

        m_crmPackage = m_transform.Find("Btn_CrmPackage").gameObject;
        m_seasonCard = m_transform.Find("Btn_SeasonCard").gameObject;
        m_monthCard = m_transform.Find("Btn_MonthCard").gameObject;
        m_weekCard = m_transform.Find("Btn_WeekCard").gameObject;

        SetButtonInfo();
    }
    
    private void SetButtonInfo()
    {
        // The player level is read once and compared against each level-up stage's limit_count.
        List<noblesse.Packet.PurchaseList.Ack.InfoGoods> InfoGoodsList = Singleton<WorldData>.Instance.m_playerData.GetGoodsShowPanel(11);
        int level = Singleton<WorldData>.Instance.m_playerData.Level;

        for (int i = 0; i < InfoGoodsList.Count; ++i)
        {
            // show_condition is cast straight to the enum; values with no case fall to the default
            // log.
            WindowSpecialPackage.type t = (WindowSpecialPackage.type)InfoGoodsList[i].show_condition;
            switch (t)
            {
                case WindowSpecialPackage.type.LevelUpPackage_1:
                    // Only entries with limit_type 7 are considered for a level-up stage.
                    if (InfoGoodsList[i].limit_type == 7)
                    {
                        WindowSpecialPackage.PackageInfo data = Singleton<WorldData>.Instance.m_playerData.GetPackageInfo(InfoGoodsList[i].goods_idx);
                        
                        m_goLevelUpPackage.GetComponent<UISprite>().spriteName = InfoGoodsList[i].ui_img_name;
                        m_goLevelUpPackage.transform.Find("lb_PackageName").GetComponent<UILabel>().text = InfoGoodsList[i].nusdk_unit_name;

                        // The component is added once; if it is already there its type is left as
                        // it was, whereas stages 2 and 3 call Set on an existing one.
                        if (null == m_goLevelUpPackage.GetComponent<SpecialPackageLobbyButtonGrowUp>())
                        {
                            SpecialPackageLobbyButtonGrowUp spLBButtonComponent = m_goLevelUpPackage.AddComponent<SpecialPackageLobbyButtonGrowUp>();
                            spLBButtonComponent.Set(t);
                        }

                        m_goLevelUpPackage.SetActive(true);
                    }
                    break;
                case WindowSpecialPackage.type.LevelUpPackage_2:
                    if (InfoGoodsList[i].limit_type == 7)
                    {
                        // preIdx is the goods index of the stage 1 condition, and data is that
                        // package's info, checked against this stage's requirements.
                        int preIdx = Singleton<WorldData>.Instance.m_playerData.GetGoodsCondition(WindowSpecialPackage.type.LevelUpPackage_1).goods_idx;
                        WindowSpecialPackage.PackageInfo data = Singleton<WorldData>.Instance.m_playerData.GetPackageInfo(preIdx);

                        // Example: with limit_count 30, level 32, a non-null stage 1 package with
                        // 5 rewards and delivery_value1 "5", the stage 2 entry takes over the
                        // button; int.Parse throws if delivery_value1 is not an integer.
                        if (level >= InfoGoodsList[i].limit_count && null != data &&
                            data.reward_list.Count == int.Parse(data.delivery_value1))
                        {
                            // All level-up stages write to the same button, so when several
                            // qualify the last one in the list decides its sprite, label and type.
                            m_goLevelUpPackage.GetComponent<UISprite>().spriteName = InfoGoodsList[i].ui_img_name;
                            m_goLevelUpPackage.transform.Find("lb_PackageName").GetComponent<UILabel>().text = InfoGoodsList[i].nusdk_unit_name;

                            if (null == m_goLevelUpPackage.GetComponent<SpecialPackageLobbyButtonGrowUp>())
                            {
                                SpecialPackageLobbyButtonGrowUp spLBButtonComponent = m_goLevelUpPackage.AddComponent<SpecialPackageLobbyButtonGrowUp>();
                                spLBButtonComponent.Set(t);
                            }
                            else
                            {
                                m_goLevelUpPackage.GetComponent<SpecialPackageLobbyButtonGrowUp>().Set(t);
                            }

                            m_goLevelUpPackage.SetActive(true);
                        }
                    }
                    break;
                case WindowSpecialPackage.type.LevelUpPackage_3:
                    if (InfoGoodsList[i].limit_type == 7)
                    {
                        // Same test as stage 2, but against the stage 2 condition's package.
                        int preIdx = Singleton<WorldData>.Instance.m_playerData.GetGoodsCondition(WindowSpecialPackage.type.LevelUpPackage_2).goods_idx;
                        WindowSpecialPackage.PackageInfo data = Singleton<WorldData>.Instance.m_playerData.GetPackageInfo(preIdx);

                        if (level >= InfoGoodsList[i].limit_count && null != data &&
                            data.reward_list.Count == int.Parse(data.delivery_value1))
                        {
                            m_goLevelUpPackage.GetComponent<UISprite>().spriteName = InfoGoodsList[i].ui_img_name;
                            m_goLevelUpPackage.transform.Find("lb_PackageName").GetComponent<UILabel>().text = InfoGoodsList[i].nusdk_unit_name;

                            if (null == m_goLevelUpPackage.GetComponent<SpecialPackageLobbyButtonGrowUp>())
                            {
                                SpecialPackageLobbyButtonGrowUp spLBButtonComponent = m_goLevelUpPackage.AddComponent<SpecialPackageLobbyButtonGrowUp>();
                                spLBButtonComponent.Set(t);
                            }
                            else
                            {
                                m_goLevelUpPackage.GetComponent<SpecialPackageLobbyButtonGrowUp>().Set(t);
                            }

                            m_goLevelUpPackage.SetActive(true);
                        }
                    }
                    break;
                case WindowSpecialPackage.type.CrmPackage:
                    // goodsidx ends as the last CRM condition entry that LastCRMCheck accepts; it
                    // stays 0 when none is accepted.
                    int goodsidx = 0;
                    List<noblesse.Packet.PurchaseList.Ack.InfoGoods> ChkList = Singleton<WorldData>.Instance.m_playerData.GetGoodsConditions((int)t);
                    for (int ii = 0; ii < ChkList.Count; ++ii)
                    {
                        // 최신 패키지임
                        if (LastCRMCheck(ChkList[ii].goods_idx))
                            goodsidx = ChkList[ii].goods_idx;
                    }

                    // Example: conditions 101, 102 and 103, with 101 and 102 listed by
                    // LastCRMCheck, give goodsidx 103, so only the entry with goods_idx 103 shows
                    // the button.
                    if (InfoGoodsList[i].goods_idx == goodsidx)
                    {
                        m_crmPackage.GetComponent<UISprite>().spriteName = InfoGoodsList[i].ui_img_name;
                        m_crmPackage.transform.Find("lb_PackageName").GetComponent<UILabel>().text = InfoGoodsList[i].nusdk_unit_name;

                        if (null == m_crmPackage.GetComponent<SpecialPackageLobbyButtonCRM>())
                        {
                            SpecialPackageLobbyButtonCRM spLBButtonComponent = m_crmPackage.AddComponent<SpecialPackageLobbyButtonCRM>();
                            // The goods index is stored on the component before Set runs.
                            spLBButtonComponent.m_GoodsIdx = goodsidx;
                            spLBButtonComponent.Set(t);
                        }

                        m_crmPackage.SetActive(true);
                    }
                    break;
                case WindowSpecialPackage.type.SeasonCard:
                    // Season, month and weekly cards need no extra check: being in the list is
                    // enough, and each has its own button.
                    m_seasonCard.GetComponent<UISprite>().spriteName = InfoGoodsList[i].ui_img_name;
                    m_seasonCard.transform.Find("lb_PackageName").GetComponent<UILabel>().text = InfoGoodsList[i].nusdk_unit_name;

                    if (null == m_seasonCard.GetComponent<SpecialPackageLobbyButtonDaily>())
                    {
                        SpecialPackageLobbyButtonDaily spLBButtonComponent = m_seasonCard.AddComponent<SpecialPackageLobbyButtonDaily>();
                        spLBButtonComponent.Set(t);
                    }

                    m_seasonCard.SetActive(true);
                    break;
                case WindowSpecialPackage.type.MonthCard:
                    m_monthCard.GetComponent<UISprite>().spriteName = InfoGoodsList[i].ui_img_name;
                    m_monthCard.transform.Find("lb_PackageName").GetComponent<UILabel>().text = InfoGoodsList[i].nusdk_unit_name;

                    if (null == m_monthCard.GetComponent<SpecialPackageLobbyButtonDaily>())
                    {
                        SpecialPackageLobbyButtonDaily spLBButtonComponent = m_monthCard.AddComponent<SpecialPackageLobbyButtonDaily>();
                        spLBButtonComponent.Set(t);
                    }

                    m_monthCard.SetActive(true);
                    break;
                case WindowSpecialPackage.type.WeeklyCard:
                    m_weekCard.GetComponent<UISprite>().spriteName = InfoGoodsList[i].ui_img_name;
                    m_weekCard.transform.Find("lb_PackageName").GetComponent<UILabel>().text = InfoGoodsList[i].nusdk_unit_name;

                    if (null == m_weekCard.GetComponent<SpecialPackageLobbyButtonDaily>())
                    {
                        SpecialPackageLobbyButtonDaily spLBButtonComponent = m_weekCard.AddComponent<SpecialPackageLobbyButtonDaily>();
                        spLBButtonComponent.Set(t);
                    }

                    m_weekCard.SetActive(true);
                    break;
                default:
                    // Unhandled show_condition values are logged and leave every button untouched.
                    Debuger.FixMe("Not Define : " + t);
                    break;
            }
        }
    }

    private bool LastCRMCheck(int idx)
    {
        // Entries from GetGoodsConditions(201) are fetched and parsed on every call, once per CRM
        // entry checked.
        List<noblesse.Packet.PurchaseList.Ack.InfoGoods> saveList = Singleton<WorldData>.Instance.m_playerData.GetGoodsConditions(201);
        List<int> saveIdxList = new List<int>();

        // Each show_value must parse as an integer, or int.Parse throws and aborts SetButtonInfo.
        for (int i = 0; i < saveList.Count; ++i)
            saveIdxList.Add(int.Parse(saveList[i].show_value));

        // True when idx is absent: with saved values 101 and 102, idx 103 gives true and 101 gives
        // false.
        return !saveIdxList.Contains(idx);
    }

    private void OnClick_Attend()
    {
        // Each handler checks that LobbyUIManager holds its window, so a missing window makes the
        // click do nothing.
        if (null != LobbyUIManager.Instance.m_popupAttendReward)
        {
            LobbyUIManager.Instance.m_popupAttendReward.Show();
        }
    }

    private void OnClick_SpecialAttend_1()
    {
        if (null != LobbyUIManager.Instance.m_windowSpecialAttend_1)
        {
            LobbyUIManager.Instance.m_windowSpecialAttend_1.Show();
        }
    }

    private void OnClick_SpecialAttend_2()
    {
        if (null != LobbyUIManager.Instance.m_windowSpecialAttend_2)
        {
            LobbyUIManager.Instance.m_windowSpecialAttend_2.Show();
        }
    }

    private void OnClick_FirstCharge()
    {
        // The first-charge window is opened with Draw rather than Show.
        if (null != LobbyUIManager.Instance.m_windowFirstRubyCharge)
        {
            LobbyUIManager.Instance.m_windowFirstRubyCharge.Draw();
        }
    }
}
