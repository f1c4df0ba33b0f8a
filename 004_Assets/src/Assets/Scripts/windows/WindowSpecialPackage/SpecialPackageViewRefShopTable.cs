/*
 * View for a single shop-table package. Init takes the goods condition for m_type, shows the
 * package in the lobby when show_panel is below 10, and puts the platform price on the buy button.
 * Draw enables buying while the purchase count is under the goods' limit_count. When
 * m_isCheckClose is set and the package is still buyable, closing first asks through a two-button
 * popup, and confirming stores today's day of month under a per-type key before closing.
 */
using UnityEngine;

public class SpecialPackageViewRefShopTable : SpecialPackageViewBase {

	public bool m_isCheckClose = false;	// 닫기처리
	bool isCloseAble = false;

	public override void Init (System.Action acNext)
	{
		base.Init (acNext);

		m_btnBuy.IsColorChange = false;
		var info = Singleton<WorldData>.Instance.m_playerData.GetGoodsCondition(m_type);

		if(info==null) {
			return;
		}
        if (info.show_panel < 10)
        {
            m_isShowLobby = true;
        }
        else
        {
            m_isShowLobby = false;
        }
		m_GoodsIdx = info.goods_idx;
		if(SDKManager.isAndroid)
			m_btnBuy.SetLabel("¥ " + Util.NumToCommaStr(info.aos_price));
		else
			m_btnBuy.SetLabel("¥ " + Util.NumToCommaStr(info.ios_price));
	}

	void showNotiPopup(){
		CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, LanguageManager.GetText("UiText_787"), (int)TextDefine.CommonText.INFO, gameObject, "OnClickPopup", null, "CloseWindow",UIWidget.Pivot.Center);
	}
	void OnClickPopup(){
		CommonMsgBox.close();
		isCloseAble = true;
		// 오늘은 그만보기!!!!
        BetterPlayerPrefs.SetInt(PlayerPrefsDefine.prefixSpecialPackage + m_type, System.DateTime.Now.Day);
		OnClickClose();
	}

	public override void OnClickClose ()
	{
		if(isCloseAble)
			Close();
		else{
			showNotiPopup();
		}
	}

	void Close(){
		base.OnClickClose ();
	}

	protected override void Draw ()
	{
		base.Draw ();

		SetTexture(m_type);

        var packageInfo = Singleton<WorldData>.Instance.m_playerData.GetPackageInfo(m_GoodsIdx);
		var bVal = isBuyable();
		m_btnBuy.isEnabled = bVal;
		if(!bVal) {
			m_btnBuy.SetLabelKey("UiText_776");	// 구매 완료
		}
		m_btnBuy.GetComponent<UISprite>().spriteName = bVal==true ? "BTN_002" : "BTN_004";

		// Closing is immediate unless the close check is on and a purchase is still possible.
		isCloseAble = !m_isCheckClose || !isBuyable();

        m_toggle.value = !m_toggle.gameObject.activeSelf;
	}

	/// <summary>
	/// A missing purchase record counts as buyable; otherwise buy_cnt must be below limit_count.
	/// For example, limit 1 with one purchase gives false.
	/// </summary>
	public bool isBuyable(){
		var packageInfo = Singleton<WorldData>.Instance.m_playerData.GetPackageInfo(m_GoodsIdx);
		var info = Singleton<WorldData>.Instance.m_playerData.GetGoodsInfo(m_GoodsIdx);
		var b = (packageInfo == null || packageInfo.buy_cnt<info.limit_count);   // 구매의 개수가 아직 남았는가?
		
		return b;
	}
	public override bool isShowAble ()
	{
		return base.isShowAble () && isBuyable();
	}
}
