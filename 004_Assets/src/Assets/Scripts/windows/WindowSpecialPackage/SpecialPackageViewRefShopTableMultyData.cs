/*
 * View that lists several shop packages of one type, each with its own purchase button. Init
 * collects the goods indices whose condition has show_panel 1 and maps the button named
 * btnPurchase (i) to the i-th index. OnClickBuy uses that map to set m_GoodsIdx before handing the
 * purchase to the base view. Draw styles each button and shows how many purchases remain, and the
 * view counts as buyable while any package still is. Closing uses the same confirm-popup flow as
 * the single-package view, and the optional shop button confirms that flow and then opens the
 * special shop.
 */
using UnityEngine;
using System.Collections.Generic;

// 상점 아이피별 한가지만 노출하고 리램한 테이블에 나온것에 대한 관리
public class SpecialPackageViewRefShopTableMultyData : SpecialPackageViewBase {
	
	public bool m_isCheckClose = false;	// 닫기처리
	public bool isIgnoreBuyCheck = false;	// 구매 체크 무시~ 사정상 팝업만 출력 해야함 ~
	bool isCloseAble = false;
	public List<int> m_goodsIdxs;
	Dictionary<NoblessButton, int> m_dicTableRefBtn;

	public override void Init (System.Action acNext)
	{


		base.Init (acNext);
		// With no conditions the view is hidden from the lobby. m_goodsIdxs is only appended to,
		// never cleared, so indices already present stay and duplicates are skipped.
		var conditions = Singleton<WorldData>.Instance.m_playerData.GetGoodsConditions((int)m_type);
		if(conditions==null) {
			m_isShowLobby = false;
		} else {
			for(int i =0; i<Singleton<WorldData>.Instance.m_playerData.GetGoodsConditions((int)m_type).Count; ++i) {
				if(Singleton<WorldData>.Instance.m_playerData.GetGoodsConditions((int)m_type)[i].show_panel == 1 && !m_goodsIdxs.Contains(Singleton<WorldData>.Instance.m_playerData.GetGoodsConditions((int)m_type)[i].goods_idx)) {
					m_goodsIdxs.Add(Singleton<WorldData>.Instance.m_playerData.GetGoodsConditions((int)m_type)[i].goods_idx);
				}
			}
		}
        

		// If present, btnMoveShop becomes m_btnClose and is wired to OnClickMoveShop, so that slot
		// leads to the shop.
		Transform btnClose = transform.Find("btnMoveShop");	// 닫기 버튼에 대한 처리상황
		if(btnClose!=null){
			m_btnClose = btnClose.GetComponent<NoblessButton>();
			m_btnClose.setMethod(gameObject, "OnClickMoveShop");
		}

		// 구매 버튼 핸들러 연결
		m_dicTableRefBtn = new Dictionary<NoblessButton, int>();

		// 추가된 부분에 대한 처리
		for(int i = 0; i < m_goodsIdxs.Count; ++i) {
			// Buttons are found by position: the i-th index uses "btnPurchase (i)". The prefab
			// needs one such button per collected index; otherwise Find returns null and the
			// GetComponent call throws.
			NoblessButton btn = transform.Find(Util.CombineString("btnPurchase (",i.ToString(),")")).GetComponent<NoblessButton>();
			btn.setMethod(gameObject, "OnClickBuy");
			btn.IsColorChange = false;
			int goodsIdx = m_goodsIdxs[i];
			if(m_dicTableRefBtn.ContainsKey(btn)) {
				Debuger.LogError("duplicate key! : "+goodsIdx);
			} else {
				m_dicTableRefBtn.Add(btn,goodsIdx);
				var info = Singleton<WorldData>.Instance.m_playerData.GetGoodsInfo(goodsIdx);
				// Missing goods info leaves the button label unchanged and only logs.
				if(info!=null) {
					if(SDKManager.isAndroid)
						btn.SetLabel("¥ " + Util.NumToCommaStr(info.aos_price));
					else
						btn.SetLabel("¥ " + Util.NumToCommaStr(info.ios_price));
				} else {
					Debuger.LogError("shop data not found : "+goodsIdx);
				}
			}
		}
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

		// 구매 버튼 비교처리
		for(int i = 0; i < m_goodsIdxs.Count; ++i) {
			NoblessButton btn = transform.Find(Util.CombineString("btnPurchase (",i.ToString(),")")).GetComponent<NoblessButton>();

			var packageInfo = Singleton<WorldData>.Instance.m_playerData.GetPackageInfo(m_goodsIdxs[i]);
			var info = Singleton<WorldData>.Instance.m_playerData.GetGoodsInfo(m_goodsIdxs[i]);
			var bVal = (packageInfo == null || packageInfo.buy_cnt<info.limit_count);   // 구매의 개수가 아직 남았는가?

            // Buyable buttons get the brown label gradient and the BTN_091 sprite. Sold-out ones
            // get black and BTN_094, plus the bought label once buy_cnt reaches limit_count.
            btn.GetComponentInChildren<UILabel>().gradientBottom = bVal == true ? new Color(0.56f, 0.42f, 0.25f) : Color.black;
			btn.GetComponent<UISprite>().spriteName = bVal == true ? "BTN_091" : "BTN_094";
			btn.isEnabled = bVal == true ? true : false;
			if(packageInfo !=null) {
				if(packageInfo.buy_cnt>=info.limit_count) {
					btn.SetLabelKey("UiText_776");	// 구매 완료
				}
			}

			// The optional LabelCount child shows text UiText_5718 and the remaining count while
			// buyable, and is emptied otherwise. For example, limit 3 with one purchase shows 2,
			// and no record shows 3.
			var childLabelTr = btn.transform.Find("LabelCount");
			if(childLabelTr != null) {
				var label =childLabelTr.GetComponent<UILabel>();
				if(label != null) {
					var bufferText = string.Empty;
					if(bVal) {
						var alreadyBuyCnt = 0;
						if(packageInfo !=null) {
							alreadyBuyCnt = packageInfo.buy_cnt;
						}
						bufferText = LanguageManager.GetText("UiText_5718")+"\n"+(info.limit_count - alreadyBuyCnt);
					}
					label.text = bufferText;
				}
			}
		}

		// Closing is immediate unless the close check is on and at least one listed package is
		// still buyable.
		isCloseAble = !m_isCheckClose || !isBuyable();
	}

	/// <summary>
	/// An unknown button only logs. Otherwise m_GoodsIdx is switched to the clicked button's
	/// package before the base purchase runs, so the base acts on that package.
	/// </summary>
	protected override void OnClickBuy (GameObject go)
	{
		// 클릭된 구매버튼
		NoblessButton clickedBtn = go.GetComponent<NoblessButton>();
		if(!m_dicTableRefBtn.ContainsKey(clickedBtn)) {
			Debuger.LogError("not found key : " + clickedBtn);
		} else {
			m_GoodsIdx = m_dicTableRefBtn[clickedBtn];
			base.OnClickBuy(go);
		}
	}

	/// <summary>
	/// Returns true as soon as any listed package has no record or a buy_cnt under limit_count; an
	/// empty list gives false.
	/// </summary>
	public bool isBuyable(){
		for(int i = 0; i < m_goodsIdxs.Count; ++i) {
			var packageInfo = Singleton<WorldData>.Instance.m_playerData.GetPackageInfo(m_goodsIdxs[i]);
			var info = Singleton<WorldData>.Instance.m_playerData.GetGoodsInfo(m_goodsIdxs[i]);
			var bVal = (packageInfo == null || packageInfo.buy_cnt < info.limit_count);   // 구매의 개수가 아직 남았는가?
			if(bVal) { return true; }
		}
		return false;
	}
	public override bool isShowAble ()
	{
		// isIgnoreBuyCheck lets the view show even when every listed package is sold out.
		return base.isShowAble () && (isBuyable() || isIgnoreBuyCheck);
	}

	/// <summary>
	/// Runs the confirm path first, which closes the popup, stores the day and closes the view. It
	/// then sets the lobby navigation to the special shop and opens the shop UI.
	/// </summary>
	void OnClickMoveShop(){
		OnClickPopup();
		LobbyUIManager.Instance.m_lobbyPopupBox.m_naviShopType = NobDefine.SHOP_TYPE.SPICALSHOP;
		LobbyUIManager.Instance.Open(global::NobDefine.UI_Type.Shop); 
	}
}
