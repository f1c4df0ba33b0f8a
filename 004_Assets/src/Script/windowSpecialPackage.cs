/*
 * Holds several special-package popups and a lobby button, built on SpecialPackageViewBase and
 * SpecialPackageLobbyButton. SpecialAttend claims the weekly event attendance reward when it is
 * closed unclaimed, then lights one mark per attended day. The daily package view and its lobby
 * button both work out the time left as pk.time plus remain_day seconds minus UTC now, and compare
 * it with RemainTime. The daily view also refreshes the lobby button registered for its type in
 * the shared static WindowSpecialPackage.m_dicLobbyBtns. The day-pack view stays hidden for the
 * rest of a day once that day number is stored under its type's prefs key. The first-purchase view
 * turns its buy button into a close button.
 */
using noblesse;
using NetWork;
using System;
using System.Collections.Generic;
using UnityEngine;
using Debug = UnityEngine.Debug;

/// <summary>
/// 주간 특별 이벤트 지속성
/// </summary>
public class SpecialAttend : SpecialPackageViewBase
{
    /// <summary>
    /// Filled in Init with every UISprite under Group, inactive ones included, in hierarchy order.
    /// AttendCheckPlay indexes into it by attend count.
    /// </summary>
    List<GameObject> markList;

    NoblessButton m_btnAttend;

    public override void Init(System.Action acNext)
    {
        base.Init(acNext);

        markList = new List<GameObject>();
        foreach (UISprite mark in transform.Find("Group").GetComponentsInChildren<UISprite>(true))
        {
            markList.Add(mark.gameObject);
        }
    }

    protected override void Draw()
    {
        base.Draw();

    }

    public override void Show(bool isForce)
    {
        base.Show(isForce);
    }

    public override void OnClickClose()
    {
        //출석 보상을 받지 않았을 시 클로즈 클릭하면 다시 출석 보상주기
        if (!WorldData.Instance.m_playerData.GetAttendInfo(noblesse.Define.AttendType.ATTEND_TYPE_EVENT_1).attend_reward)
        {
            // The request is sent before the base close runs, so its reply arrives after the popup
            // has begun closing.
            GetSpecialAttend();
        }


        base.OnClickClose();
    }




    void GetSpecialAttend()
    {
        // Stops a second request once the reward flag is set.
        if (WorldData.Instance.m_playerData.GetAttendInfo(noblesse.Define.AttendType.ATTEND_TYPE_EVENT_1).attend_reward)
        {
            return;
        }

        noblesse.Req request = new noblesse.Req();
        request.protocol = noblesse.Protocol.name.EVENT_LOGIN_ATTEND;

        Singleton<NetworkManager>.Instance.Send(request, OnReciveRewardSpecialAttend, OnReciveRewardSpecialAttend, true);
    }

    void OnReciveRewardSpecialAttend(noblesse.Ack res)
    {
        if (res.result == noblesse.Result.tag.SUCCESS)
        {
            // Storing the flag as true makes later closes skip the request.
            WorldData.Instance.m_playerData.SetAttendInfo(noblesse.Define.AttendType.ATTEND_TYPE_EVENT_1, res.event_login_attend.attend_cnt, true);

            CommonMsgBox.ShowToastMessage(string.Format(LanguageManager.GetText("UiText_774"), res.event_login_attend.attend_cnt));

            // The post list is flagged for refresh and the post icon is updated only when that
            // instance exists.
            if (EventLobbyPresent.instance != null)
            {
                EventLobbyPresent.instance.IsRefresh = true;
                LobbyUIManager.Instance.topMenu.SetPostIcon(EventLobbyPresent.instance.IsRefresh);
            }

            AttendCheckPlay(WorldData.Instance.m_playerData.GetAttendInfo(noblesse.Define.AttendType.ATTEND_TYPE_EVENT_1).attend_cnt);
        }
        else
        {
            //방어코드
            if (res.result == noblesse.Result.tag.SHOP_HOT_DEAL_DAY_ERROR || res.result == noblesse.Result.tag.SHOP_HOT_DEAL_DAY_ERROR)
            {
                CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_775"));
                return;
            }

            Singleton<NetworkManager>.Instance.OnHandleNetworkError(res);
        }
    }

    /// <summary>
    /// The attend count is 1-based, so a count of 3 activates markList[2], the third mark. Earlier
    /// marks are not touched here.
    /// </summary>
    void AttendCheckPlay(int attendCnt)
    {
        //현재 주간이벤트 출석체크 화면에 표시해주기
        markList[(attendCnt - 1)].gameObject.SetActive(true);

        //만약 출석 정보가 없을시 에러
        if (WorldData.Instance.m_playerData.GetAttendInfo(noblesse.Define.AttendType.ATTEND_TYPE_EVENT_1) == null)
        {
            Debuger.LogError("not found attend info, contact server part");
        }
    }

}

public class SpecialPackageLobbyButtonDaily : SpecialPackageLobbyButton
{
    UILabel m_lbCount;
    UILabel m_lbName;

    protected override void Init()
    {
        m_lbCount = transform.Find("LabelCount").GetComponent<UILabel>();

        base.Init();

        m_GoodsIdx = WorldData.Instance.m_playerData.GetGoodsCondition(m_type).goods_idx;
        Refresh();
    }

    /// <summary>
    /// Shows the fixed active label while time remains, and the UiText_777 text otherwise. The
    /// UiText_777 text is also shown when there is no package info.
    /// </summary>
    public override void Refresh()
    {
        base.Refresh();

        WindowSpecialPackage.PackageInfo pk = WorldData.Instance.m_playerData.GetPackageInfo(m_GoodsIdx);
        if (pk != null)
        {
            // Example: time is 12:00 UTC, remain_day is 3600 and now is 12:30. The expiry is then
            // 13:00, leaving 1800 seconds, which exceeds RemainTime of 0.
            if( (pk.time.AddSeconds(pk.remain_day) - DateTime.UtcNow).TotalSeconds > SpecialPackageViewDaily.RemainTime)
            {
                m_lbCount.text = "正在生效";
            }
            else
            {
                m_lbCount.text = LanguageManager.GetText("UiText_777");
            }
        }
        else
        {
            m_lbCount.text = LanguageManager.GetText("UiText_777");
        }

        m_lbCount.color = new Color(1f, 0.8f, 0f);
        m_lbCount.gameObject.SetActive(true);

        // The button sprite is tinted grey whenever the button is disabled.
        m_btn.GetComponent<UISprite>().color = (m_btn.isEnabled ? Color.white : Color.gray);
    }
}


    public class SpecialPackageViewDaily : SpecialPackageViewBase
{
        /// <summary>
        /// Threshold in seconds for the remaining time. At 0, a package counts as expired the
        /// moment its time runs out.
        /// </summary>
        public static readonly int RemainTime = 0;
        
        public override void Init(System.Action acNext)
        {
            base.Init(acNext);
            m_btnBuy.IsColorChange = false;
            // When this type has no goods condition, m_isShowLobby is cleared and m_GoodsIdx is
            // not assigned here.
            if (WorldData.Instance.m_playerData.GetGoodsCondition(m_type) == null)
            {
                m_isShowLobby = false;
            }
            else
            {
                m_GoodsIdx = WorldData.Instance.m_playerData.GetGoodsCondition(m_type).goods_idx;
            }
        }

        protected override void Draw()
        {
            base.Draw();

            SetTexture(m_type, 0);
            
            WindowSpecialPackage.PackageInfo pk = WorldData.Instance.m_playerData.GetPackageInfo(m_GoodsIdx);

            if(WindowSpecialPackage.m_dicLobbyBtns == null)
            {
                WindowSpecialPackage.m_dicLobbyBtns = new Dictionary<WindowSpecialPackage.type, SpecialPackageLobbyButton>();
            }
            // Keeps the lobby button of the same type in step with this view.
            if (WindowSpecialPackage.m_dicLobbyBtns.ContainsKey(m_type))
            {
                WindowSpecialPackage.m_dicLobbyBtns[m_type].Refresh();
            }

            // The buy button is enabled with the platform price when there is no package or its
            // time has run out. Otherwise it is disabled and shows the time left.
            if (pk == null)
            {
                m_btnBuy.isEnabled = true;
                noblesse.Packet.PurchaseList.Ack.InfoGoods goods = WorldData.Instance.m_playerData.GetGoodsInfo(m_GoodsIdx);
                if (SDKManager.isAndroid)
                {
                    m_btnBuy.SetLabel("¥ " + Util.NumToCommaStr(goods.aos_price));
                }
                else
                {
                    m_btnBuy.SetLabel("¥ " + Util.NumToCommaStr(goods.ios_price));
                }
            }
            else
            {
                TimeSpan ts = pk.time.AddSeconds(pk.remain_day) - DateTime.UtcNow;

                if (ts.TotalSeconds <= RemainTime)
                {
                    m_btnBuy.isEnabled = true;
                    noblesse.Packet.PurchaseList.Ack.InfoGoods goods = WorldData.Instance.m_playerData.GetGoodsInfo(m_GoodsIdx);
                    if (SDKManager.isAndroid)
                    {
                        m_btnBuy.SetLabel("¥ " + Util.NumToCommaStr(goods.aos_price));
                    }
                    else
                    {
                        m_btnBuy.SetLabel("¥ " + Util.NumToCommaStr(goods.ios_price));
                    }
                }
                else
                {
                    m_btnBuy.isEnabled = false;
                    m_btnBuy.SetLabel(Util.GetTimeToString2(ts));
                }
            }
            // The sprite follows the enabled state set above.
            m_btnBuy.GetComponent<UISprite>().spriteName = m_btnBuy.isEnabled == false ? "BTN_004" : "BTN_002";
        }

        private bool isBuyable()
        {
            WindowSpecialPackage.PackageInfo pk = WorldData.Instance.m_playerData.GetPackageInfo(m_GoodsIdx);
            noblesse.Packet.PurchaseList.Ack.InfoGoods goods = WorldData.Instance.m_playerData.GetGoodsInfo(m_GoodsIdx);
            // True when there is no package, or when remain_day is below RemainTime, which means
            // negative while RemainTime is 0.
            return pk == null || (pk.remain_day < RemainTime);
        }

        public override bool isShowAble()
        {
            return base.isShowAble() && isBuyable();
        }

        /// <summary>
        /// After the base close, stores today's day of month under the key made of the prefix and
        /// this view's type.
        /// </summary>
        public override void OnClickClose()
        {
            base.OnClickClose();
            //특이하게 누를때 무조건 일지를 오늘로 돌린다.
            BetterPlayerPrefs.SetInt(PlayerPrefsDefine.prefixSpecialPackage + this.m_type, System.DateTime.Now.Day);
        }
    }

public class SpecialPackageViewDayPack : SpecialPackageViewRefShopTable
{
    /// <summary>
    /// When true, isShowAble skips the buy check and depends only on the once-a-day check.
    /// </summary>
    public bool isIgnoreBuyCheck;
    public List<UISprite> m_attendMark;

    public override void Init(System.Action acNext)
    {
        base.Init(acNext);

        m_attendMark = new List<UISprite>(transform.Find("Group").GetComponentsInChildren<UISprite>(true));
    }

    /// <summary>
    /// Returns false if the stored day equals today's day of month. For example, a value of 14
    /// stored on the 14th hides the view for the rest of that day. A missing key reads 0, which
    /// never matches a day.
    /// </summary>
    public bool isShowAbleOv()
    {
        int playerPref = BetterPlayerPrefs.GetInt(PlayerPrefsDefine.prefixSpecialPackage + this.m_type, 0);

        if (playerPref == System.DateTime.Now.Day)
        {
            return false;
        }

        return true;
    }

    public override bool isShowAble()
    {
        return isShowAbleOv() && (isBuyable() || isIgnoreBuyCheck);
    }

    protected override void Draw()
    {
        base.Draw();

        WindowSpecialPackage.PackageInfo pk = WorldData.Instance.m_playerData.GetPackageInfo(m_GoodsIdx);
        var max = m_attendMark.Count;
        int current = 0;
        if (pk != null)
        {
            current = pk.daily_cnt;
        }

        // Shows the first daily_cnt marks and hides the rest, so a daily_cnt of 2 shows marks 0
        // and 1. With no package info, no marks are shown.
        for (int i = 0; i < max; i++)
        {
            m_attendMark[i].gameObject.SetActive( i < current );
        }
    }
}


public class SpecialPackageViewFirst : SpecialPackageViewBase
{
    public override void Init(System.Action acNext)
    {
        base.Init(acNext);

        // Pressing buy only closes this view.
        m_btnBuy.setMethod(gameObject, "OnClickClose", string.Empty, string.Empty);

        m_isShowLobby = true;
    }

    /// <summary>
    /// Does not call base.Draw; it only sets the texture.
    /// </summary>
    protected override void Draw()
    {
        SetTexture(m_type, 0);
    }
    }
