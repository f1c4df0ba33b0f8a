/*
 * Base behaviour for one special package popup. Init binds optional buttons by child name, and
 * Show, setActive and Draw open a view while Close hides it and releases its texture. A per-type
 * preference stores the day of the month on which the player chose to skip the view. A purchase
 * runs as a chain: PURCHASE_MAKE, then a platform SDK purchase, then a confirm box whose button
 * waits and sends PURCHASE_INFO. PURCHASE_TAKE claims the newest purchase, and GET_PACKAGE_INFO
 * refreshes buffs, package records and the view.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using NetEaseSDK;
using noblesse;
using NetWork;

public class SpecialPackageViewBase : MonoBehaviour
{
	/// <summary>
	/// Key for WindowSpecialPackage's view dictionary. Its name also appears in texture paths and
	/// in the skip preference key.
	/// </summary>
	public WindowSpecialPackage.type m_type;
	/// <summary>
	/// Goods index that Draw, the purchase requests and the reported prices all read. Subclasses
	/// such as the CRM view move it between goods.
	/// </summary>
	public int m_GoodsIdx;
	/// <summary>
	/// Only views with this set are queued by ShowByLobby; the base class never sets it.
	/// </summary>
	public bool m_isShowLobby = false;
	/// <summary>
	/// Records whether the last Show was forced, which decides what OnClickClose does afterwards.
	/// </summary>
	protected bool isShowForce = false;
	protected NoblessButton m_btnClose;
	protected NoblessButton m_btnPolicy;
	protected NoblessButton m_btnBuy;
	protected UIToggle m_toggle;
	protected UITexture m_texture;

	protected System.Action m_acNext;

	/// <summary>
	/// Per instance: the first empty PURCHASE_INFO result for this view passes silently, and later
	/// empty results show a message.
	/// </summary>
	private bool isCallByLogin = true;

	private static NetEaseSDK.EventHandler.OnListener onSuccess = null;
	private static NetEaseSDK.EventHandler.OnListener onFail = null;
	private static System.Action afterPayAction = null;

	public virtual void Init(System.Action acNext)
	{
		m_acNext = acNext;

		// Buttons are optional and bound by name. The handlers must keep the names OnClickClose,
		// ShowPolicy, OnClickBuy and OnClickToggle.
		Transform tr = transform.Find("btnClose");
		if( tr != null)
		{
			m_btnClose = tr.GetComponent<NoblessButton>();
			m_btnClose.setMethod( gameObject, "OnClickClose");
		}

		tr = transform.Find("btnPolicy");
		if( tr != null)
		{
			m_btnPolicy = tr.GetComponent<NoblessButton>();
			m_btnPolicy.setMethod( gameObject, "ShowPolicy");
		}

		tr = transform.Find("btnPurchase");
		if( tr != null)
		{
			m_btnBuy = tr.GetComponent<NoblessButton>();
			m_btnBuy.setMethod( gameObject, "OnClickBuy");
			m_btnBuy.IsColorChange = true;
		}

		tr = transform.Find("btnTodayCheck");
		if(tr != null)
		{
			m_toggle = tr.GetComponent<UIToggle>();
			m_toggle.Set(false);
			m_toggle.onChange.Add(new EventDelegate(this, "OnClickToggle"));
		}

		tr = transform.Find("SpritePolicyBlind");
		if(tr != null)
		{
			// The blind sprite is visible only when the target server is iOSQA.
			tr.gameObject.SetActive(BuildDefine.TargetServer == NobDefine.TargetServer.iOSQA);
		}

		tr = transform.Find("BtnLootBox");
		if(tr != null)
		{
			tr.GetComponent<NoblessButton>().setMethod(gameObject, "ShowLootBoxArticle");
			tr.GetComponent<NoblessButton>().IsColorChange = true;
		}

		// The Texture child is required. It is not null-checked like the buttons, so a view
		// without it throws here.
		m_texture = transform.Find("Texture").GetComponent<UITexture>();
		m_texture.mainTexture = null;
	}

	protected void SetTexture(WindowSpecialPackage.type type, int index = 0)
	{
		string path = string.Empty;
		switch(type)
		{
		case WindowSpecialPackage.type.CrmPackage:
			// Example: loopCount 2 gives "UITexture/SpecialPackage/crm_2_dither", while type Daily
			// gives "UITexture/SpecialPackage/Daily_dither". The width and height are then fixed
			// at 1024 by 650.
			path = "UITexture/SpecialPackage/crm_" + index + "_dither";
			break;
		default:
			path = "UITexture/SpecialPackage/" + type + "_dither";
			break;
		}

		m_texture.mainTexture = ResourcesLoader.Load(path) as Texture;
		m_texture.width = 1024;
		m_texture.height = 650;
		if(m_texture.mainTexture == null)
			Debuger.LogError("undefined type : " + type);
	}

	private void OnDestroy()
	{
		m_acNext = null;
	}
	
	public virtual bool isShowAble() 
	{
		// The stored value is a day of the month and defaults to 0, which matches no day. So a
		// view shows unless the player skipped it on a day numbered the same as today. Example:
		// skipped on the 5th, the view is hidden for the rest of the 5th and shows again on the
		// 6th.
		int day = BetterPlayerPrefs.GetInt(PlayerPrefsDefine.prefixSpecialPackage + m_type, 0);
		if(day != DateTime.Now.Day) return true;
		return false;
	}

	public virtual void Show(bool isForce)
	{
		isShowForce = isForce;
		// A forced show ignores the daily skip.
		if(isShowAble() || isForce)
			setActive(true);
		else
			Close();
	}

	public void Close()
	{
		setActive(false);
	}

	protected virtual void setActive(bool b)
	{
		gameObject.SetActive(b);
		// Activating a view always redraws it. Deactivating it drops the texture reference, and
		// SetTexture loads it again on the next Draw.
		if(b)
			Draw();
		else
			m_texture.mainTexture = null;
	}

	protected virtual void Draw()
	{
	}

	protected virtual void ShowPolicy()
	{
		if(BuildDefine.TargetServer != NobDefine.TargetServer.iOSQA)
		{
			Debuger.FixMe("약관 설명 클릭시");
		}
	}

	protected virtual void OnClickToggle()
	{
	}

	protected virtual void OnClickBuy(GameObject go)
	{
		// Guest accounts get a popup instead of a purchase. Its two callbacks are the method names
		// showLinkAccount and PurchaseItemRequest, so renaming either breaks the popup.
		if (WorldData.curAccountType == (noblesse.Define.AccountType)noblesse.Define.AccountType.ACCOUNT_TYPE_GUEST) {
			string str = LanguageManager.GetText("UiText_788");
			LobbyUIManager.Instance.m_lobbyPopupBox.Open (NobDefine.LOBBY_POPUP_TYPE.Common_Msg, false, this.gameObject, "showLinkAccount", str, string.Empty, this.gameObject, "PurchaseItemRequest");
			return;
		}

		PurchaseItemRequest();
	}

	protected void PurchaseItemRequest()
	{
		// Closes the guest popup if it was open, then begins the purchase chain.
		LobbyUIManager.Instance.m_lobbyPopupBox.Close();
		SendPreCheckBuy();
	}

	private void SendPreCheckBuy()
	{
		// On the REAL server, non-Android builds stop here with a toast message.
		if(BuildDefine.TargetServer == NobDefine.TargetServer.REAL && SDKManager.isAndroid == false)
		{
			CommonMsgBox.ShowToastMessage("本次测试IOS版本无法充值！");
			return;
		}

		noblesse.Packet.PurchaseList.Ack.InfoGoods info = Singleton<WorldData>.Instance.m_playerData.GetGoodsInfo(m_GoodsIdx);

		string productID = string.Empty;
		if(SDKManager.isAndroid)
			productID = info.aos_pid;
		else
			productID = info.ios_pid;

		// An empty or "0" product id for the current platform stops the purchase and shows the
		// goods index in the message.
		if(string.IsNullOrEmpty(productID) || productID.Equals("0"))
		{
			CommonMsgBox.ShowMsgBox(LanguageManager.GetText("UiText_881") + "tidx : " + info.goods_idx, null, "CloseWindow");
			return;
		}

		noblesse.Req req = new noblesse.Req();
		req.protocol = noblesse.Protocol.name.PURCHASE_MAKE;

		req.purchase_make = new noblesse.Packet.PurchaseMake.Req();
		req.purchase_make.goods_idx = info.goods_idx;
		req.purchase_make.goods_pid = productID;
		req.purchase_make.ne_ch = string.Empty;
		req.purchase_make.ne_ch_sub = 0;
		
		// Channel ids are filled in only outside the editor; in the editor they stay empty and 0.
		if(!WorldData.isEditor)
		{
			req.purchase_make.ne_ch = Singleton<WorldData>.Instance.m_NEOnlineUser.getChannelId();
			req.purchase_make.ne_ch_sub = Singleton<WorldData>.Instance.m_NEOnlineUser.getSubChannelId();
		}

		// The same handler is passed for both callbacks, so OnRecivePurchaseMake branches on
		// res.result.
		Singleton<NetworkManager>.Instance.Send(req, OnRecivePurchaseMake, OnRecivePurchaseMake);
	}
	
	private void OnRecivePurchaseMake(noblesse.Ack res)
	{
		if(res.result == noblesse.Result.tag.SUCCESS)
		{
			// The confirm box calls OnPayFinish by name when pressed. Goods are claimed only
			// through that button, not from the SDK callbacks below.
			CommonMsgBox.ShowMsgBox("购买完毕后请点击按钮", gameObject, "OnPayFinish");
			
			noblesse.Packet.PurchaseList.Ack.InfoGoods goodsInfo = Singleton<WorldData>.Instance.m_playerData.GetGoodsInfo(m_GoodsIdx);
			
			if(SDKManager.isAndroid)
			{
				// The cast applies before the multiply, so a nusdk_price of 6.5 becomes 6 and is
				// sent as 600. The SDK reports back through PayResult by name.
				NeOnlineHelperWrapper.purchase(gameObject.name, (int)goodsInfo.nusdk_price * 100
				                               , goodsInfo.aos_pid, "CNY", goodsInfo.nusdk_unit_name, 1
				                               , res.purchase_make.callback_info, res.purchase_make.callback_url, "PayResult");
			}
			else
			{
				// OrderId reuses callback_info, and OrderType is 1 only on the REAL server.
				// ProductPrice is ios_price truncated and then multiplied by 100.
				BotrendPayInfoHelper purchaseInfo = new BotrendPayInfoHelper()
				{
					CallbackInfo = res.purchase_make.callback_info,
					CallbackURL = res.purchase_make.callback_url,
					OrderId = res.purchase_make.callback_info,
					OrderType = (BuildDefine.TargetServer == NobDefine.TargetServer.REAL) ? 1 : 0,
					ProductCount = 1,
					ProductId = goodsInfo.ios_pid,
					ProductName = goodsInfo.nusdk_unit_name,
					CurrencyType = "CNY",
					ProductPrice = ((int)goodsInfo.ios_price) * 100,
					RoleId = WorldData.userToken,
					RoleName = Singleton<WorldData>.Instance.m_playerData.NickName,
					ServerId = new SelectedServerIdx().Get(BuildDefine.TargetServer).ToString(),
					ServerName = "TEST_SERVER_NAME"
				};
				
				OrderCreatingDataForUpload orderOfCreating = new OrderCreatingDataForUpload()
				{
					OrderNo = purchaseInfo.OrderId,
					CurrencyType = "CNY",
					Amount = 1.0f
				};
				
				NetEaseiOSBridge.Instance.UploadOrderCreatingData(orderOfCreating);
				
				// The busy indicator stays up until one of the two SDK callbacks hides it. Only
				// the fail path logs an error and shows a message.
				Singleton<IndicatorManager>.Instance.show(true);
				NetEaseiOSBridge.Instance.Purchase(purchaseInfo, new NetEaseSDK.EventHandler((success) => {
					Singleton<IndicatorManager>.Instance.show(false);
					Debuger.Log(success);
				}, (fail) => {
					Singleton<IndicatorManager>.Instance.show(false);
					Singleton<SDKManager>.Instance.LogErrorEvent("error_shop", fail, fail);
					CommonMsgBox.ShowMsgBox(LanguageManager.GetText("UiText_884"), null, "CloseWindow");
				}
				                                                                                 ));
			}
		}
		else if(res.result == noblesse.Result.tag.PURCHASE_LIMIT)
		{
			CommonMsgBox.ShowMsgBox("无法再购买商品", null, "CloseWindow");
		}
		else
		{
			CommonMsgBox.ShowMsgBox(res.result.ToString(), null, "CloseWindow");
		}
	}
	
	private void PayResult(string result)
	{
		Debuger.Log("#payResult=" + result);
		
		NEJSONObject jsonObj = new NEJSONObject(result);
		
		// Only result "1" causes any reaction here: it logs the raw JSON and shows an error box.
		// Results "0" and "2" do nothing.
		string resCode = (string)jsonObj.get("result");
		string resData = (string)jsonObj.get("data");
		
		if ("0" == resCode)
		{
		}
		else if ("1" == resCode)
		{
			Singleton<SDKManager>.Instance.LogErrorEvent("error_shop", result, result);
			CommonMsgBox.ShowMsgBox(LanguageManager.GetText("UiText_884"), null, "CloseWindow");
		}
		else if ("2" == resCode)
		{
		}
	}
	
	private void OnPayFinish()
	{
		StartCoroutine(yieldSendPurchaseInfo());
	}
	
	private IEnumerator yieldSendPurchaseInfo()
	{
		// Shows the indicator for three seconds before asking the server for the purchase list.
		Singleton<IndicatorManager>.Instance.show(true, false);
		yield return new WaitForSeconds(3.0f);
		Singleton<IndicatorManager>.Instance.show(false, false);
		
		SendRequestUpdatedpurchases();
	}
	
	private void SendRequestUpdatedpurchases()
	{
		noblesse.Req req = new noblesse.Req();
		req.protocol = noblesse.Protocol.name.PURCHASE_INFO;
		
		Singleton<NetworkManager>.Instance.Send(req, OnRecivePurchaseInfo);
	}
	
	private void OnRecivePurchaseInfo(noblesse.Ack res)
	{
		if(res.result == noblesse.Result.tag.SUCCESS)
		{
			// An empty or missing list is silent on the first occurrence for this instance. Every
			// later empty result shows a message.
			if(res.purchase_info == null || res.purchase_info.purchase_list.Count == 0)
			{
				if(isCallByLogin)
				{
					isCallByLogin = false;
				}
				else
				{
					CommonMsgBox.ShowMsgBox(LanguageManager.GetText("UiText_5770"), null, "CloseWindow");
				}
				return;
			}
			
			{
				// Only the last entry of the server's purchase list is claimed.
				noblesse.Packet.PurchaseInfo.Ack.InfoPurchase purchaseInfo = res.purchase_info.purchase_list[res.purchase_info.purchase_list.Count - 1] ;
				
				if(purchaseInfo == null)
					Debuger.LogError("null?");
				
				if(purchaseInfo != null)
				{
					noblesse.Packet.PurchaseList.Ack.InfoGoods playdata_goodsInfo = Singleton<WorldData>.Instance.m_playerData.GetGoodsInfo(purchaseInfo.goods_idx);
					
					// response_code is set to 0 here, so SendPurchase takes its PURCHASE_TAKE
					// branch for purchases arriving by this path.
					EventLobbyShop.PPPurchaseData footPurchaseData = new EventLobbyShop.PPPurchaseData()
					{
						response_code = 0,
						pay_id = purchaseInfo.pay_id,
						store_product_id = (SDKManager.isAndroid) ? playdata_goodsInfo.aos_pid : playdata_goodsInfo.ios_pid,
						goodsInfo = playdata_goodsInfo
					};
					
					SendPurchase(footPurchaseData);
				}
				else
				{
					Debuger.LogError("OnRecivePurchaseInfo : " + purchaseInfo.goods_idx);
				}
			}
		}
		else
		{
			CommonMsgBox.ShowMsgBox(res.result.ToString(), null, "CloseWindow");
		}
	}
	
	private void SendPurchase(EventLobbyShop.PPPurchaseData purchaseData)
	{
		if(purchaseData.response_code.Equals(0))
		{
			int purchase_type = 0; //커스텀 style
			
			if(SDKManager.isAndroid)
				purchase_type = 1; //Google Play V3 Billing style
			else
				purchase_type = (int) noblesse.Define.PurchaseType.IOS;
			
			noblesse.Req req = new noblesse.Req();
			req.protocol = noblesse.Protocol.name.PURCHASE_TAKE;
			
			// Claims the purchase by goods index and pay id, with event_update set to false.
			req.purchase_take = new noblesse.Packet.PurchaseTake.Req()
			{
				goods_idx = purchaseData.goodsInfo.goods_idx,
					pay_id = purchaseData.pay_id,
					event_info = new noblesse.Common.EventQuestAction()
					{
						event_update = false
					}
			};
				
				Singleton<NetworkManager>.Instance.Send(req, OnRecivePurchaseTake);
		}
		else if(purchaseData.result_code.Equals(20000))
		{
			CommonMsgBox.ShowMsgBox(LanguageManager.GetText("UiText_884"), null, "CloseWindow");
		}
		else if(purchaseData.result_code.Equals(20022))//사용자 취소 for Apple
		{
			NativeManager.sharedInstance().ShowPopup("INFO", LanguageManager.GetText("UiText_885"), WorldData.ExitGame);
		}
		else if(purchaseData.result_code.Equals(20001))//취소
		{
			CommonMsgBox.ShowMsgBox(LanguageManager.GetText("UiText_791"), null, "CloseWindow");
		}
		else
		{
			// Placeholders {0} to {3} are always filled. {4} is appended only on Android, and the
			// extra argument is simply ignored elsewhere.
			string temp = "(S)" + LanguageManager.GetText("UiText_792");
			temp += "response_code : {0}\n";
			temp += "result_code : {1}\n";
			temp += "result_msg : {2}\n";
			temp += "store_product_id : {3}\n";
			
			if(SDKManager.isAndroid)
				temp += "market : {4}\n";
			
			temp = string.Format(temp,
			                     purchaseData.response_code,
			                     purchaseData.result_code,
			                     purchaseData.result_msg,
			                     purchaseData.store_product_id,
			                     "undefined market");
			
			Debuger.LogError("구매 오류시 팝업");
			CommonMsgBox.ShowMsgBox(temp, null, "CloseWindow");
		}
	}
	
	private void OnRecivePurchaseTake(noblesse.Ack res)
	{
		// The reported amount comes from this view's m_GoodsIdx, not from the goods index in the
		// claim response.
		noblesse.Packet.PurchaseList.Ack.InfoGoods info = Singleton<WorldData>.Instance.m_playerData.GetGoodsInfo(m_GoodsIdx);
		
		if(res.result == noblesse.Result.tag.SUCCESS)
		{
			if(SDKManager.isAndroid)
			{
				PlayerData playdata = Singleton<WorldData>.Instance.m_playerData;
				
				// On Android the payment details go into the shared gameinfo object, which is then
				// passed to the SDK as "submitPayment".
				Singleton<WorldData>.Instance.gameinfo.put("transactionId", res.purchase_take.receipt.pay_id);
				Singleton<WorldData>.Instance.gameinfo.put("paymentType", "aos");
				Singleton<WorldData>.Instance.gameinfo.put("currencyType", "CNY");
				Singleton<WorldData>.Instance.gameinfo.put("currencyAmount", info.aos_price);
				
				NeOnlineHelperWrapper.setData("submitPayment", Singleton<WorldData>.Instance.gameinfo.toString());
			}
			else
			{
				PaymentDataForUpload paymentData = new PaymentDataForUpload()
				{
					OrderNo = res.purchase_take.receipt.pay_id.ToString(),
					Amount = info.ios_price,
					CurrencyType = "CNY",
					PayType = "WeChat"
				};
				
				NetEaseiOSBridge.Instance.UploadPaymentData(paymentData);
			}
			
			ProcessPurchaseTake(info, res.purchase_take);
		}
		else
		{
			// On failure the network error handler takes over, and the package refresh below is
			// skipped.
			Singleton<NetworkManager>.Instance.OnHandleNetworkError(res);
			return;
		}
		
		GetPakageInfo();
	}
	
	private void ProcessPurchaseTake(noblesse.Packet.PurchaseList.Ack.InfoGoods goods, noblesse.Packet.PurchaseTake.Ack res)
	{
		// Closes the open message box, such as the confirm box shown after PURCHASE_MAKE, and
		// marks the present list for refresh before showing the completion message.
		CommonMsgBox.close();
		EventLobbyPresent.instance.IsRefresh = true;
		LobbyUIManager.Instance.topMenu.SetPostIcon(EventLobbyPresent.instance.IsRefresh);
		EventLobbyPresent.instance.UpdatePresentList();
		CommonMsgBox.ShowMsgBox(LanguageManager.GetText("UiText_889"), null, "CloseWindow");
	}
	
	private void showLinkAccount()
	{
		// Closing this view also continues the lobby chain or hides the window, before the Setting
		// UI opens with the account-link tab selected.
		OnClickClose();
		
		LobbyUIManager.Instance.m_lobbyPopupBox.Close();
		EventLobbySetting.instance.isShowLinkAccountTab = true;
		LobbyUIManager.Instance.Open(NobDefine.UI_Type.Setting);
	}
	
	private void GetPakageInfo()
	{
		noblesse.Req req = new noblesse.Req();
		req.protocol = noblesse.Protocol.name.GET_PACKAGE_INFO;
		
		Singleton<NetworkManager>.Instance.Send(req, OnRecivePackageInfo);
	}
	
	private void OnRecivePackageInfo(noblesse.Ack res)
	{
		// Each package record is converted and stored in player data. Records with a nonzero
		// buff_id add an account buff lasting remain_day. Records with ruby_bonus equal to 1 add
		// the daily ruby buff for 86400 seconds, one day.
		int count = res.get_package_info.package_list.Count;
		Debuger.Log("buyed pakcage item cnt : " + count);
		
		for(int i=0; i < count; i++)
		{
			WindowSpecialPackage.PackageInfo info = WindowSpecialPackage.PackageInfo.Convert(res.get_package_info.package_list[i]);
			
			if(info != null && info.buff_id != 0)
			{
				Singleton<WorldData>.Instance.m_playerData.AddAccountBuff(info.buff_id, info.remain_day, 100f, info.reward_list);
			}
			
			if(info != null && info.ruby_bonus == 1)
			{
				Singleton<WorldData>.Instance.m_playerData.AddAccountBuff(NobDefine.Constant.DailyRubyBuffIdx, 86400f, 30f, info.reward_list);
			}
			
			Singleton<WorldData>.Instance.m_playerData.SetPackageInfo(info);
		}
		// Redraws after the records are stored, so the CRM view moves on to its next unbought
		// goods index.
		Draw();
		
		if(null != EventLobbyPresent.instance)
		{
			EventLobbyPresent.instance.IsRefresh = true;
			LobbyUIManager.Instance.topMenu.SetPostIcon(EventLobbyPresent.instance.IsRefresh);
		}
		
		// Asks the shop for fresh data, and rebuilds its items only while the shop is visible.
		if(EventLobbyShop.Instance != null)
		{
			EventLobbyShop.Instance.RequestCostumeShopData();
			
			if(EventLobbyShop.Instance.gameObject.activeSelf)
			{
				EventLobbyShop.Instance.setShopItemRenderer();
			}
		}
		
		if(null != LobbyUIManager.Instance)
		{
			LobbyUIManager.Instance.underMenu.ActiveSpecialPackageBtn();
		}
		
		if(LobbyUIManager.Instance.topMenu != null)
		{
			LobbyUIManager.Instance.topMenu.UpdateAccountBuffList();
		}
	}
	
	public virtual void OnClickClose()
	{
		// With the toggle on, today's day of the month is stored, so isShowAble returns false for
		// the rest of today. Views that reach this need a btnTodayCheck toggle, because m_toggle
		// is read here without a null check.
		if(m_toggle.value) BetterPlayerPrefs.SetInt(PlayerPrefsDefine.prefixSpecialPackage + m_type, DateTime.Now.Day);
		Close();
		// A forced view hides the whole window. A lobby-chained view calls m_acNext, which is
		// WindowSpecialPackage.CheckNext, to show the next queued view.
		if(isShowForce)
			WindowSpecialPackage.instance.Close();
		else
			if(m_acNext != null) m_acNext();
	}

	private void ShowLootBoxArticle()
	{
		LobbyUIManager.Instance.ShowLootBoxArticle();
	}
}
