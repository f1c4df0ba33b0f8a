// Stand-in for the NetEase SDK's iOS bridge: sign-in and billing are not rebuilt; Login answers as NeOnlineHelperWrapper.SignedInAccount, Purchase answers unpaid unless a test sets NeOnlineHelperWrapper.PurchasesPaid.
using UnityEngine;

namespace NetEaseSDK
{
	public class NetEaseiOSBridge
	{
		private static readonly NetEaseiOSBridge s_instance = new NetEaseiOSBridge();

		private EventHandler m_loginListener;
		private EventHandler m_logoutListener;

		public static NetEaseiOSBridge Instance
		{
			get { return s_instance; }
		}

		public string GetSdkVersion()
		{
			return NeOnlineHelperWrapper.getSdkVersion();
		}

		public void setLoginListener(EventHandler handler)
		{
			m_loginListener = handler;
		}

		public void setLogoutListener(EventHandler handler)
		{
			m_logoutListener = handler;
		}

		public void ClearHandler()
		{
			m_loginListener = null;
			m_logoutListener = null;
		}

		public void Login()
		{
			if (m_loginListener == null)
				return;
			string account = NeOnlineHelperWrapper.SignedInAccount;
			m_loginListener.Success(account + "|||" + account + "|||" + NeOnlineHelperWrapper.NewToken());
		}

		public void SwitchAccount(EventHandler handler)
		{
			handler.Success(NeOnlineHelperWrapper.SignedInAccount);
		}

		public void ShowUserCenter()
		{
			Debug.Log("NetEase SDK user center of " + NeOnlineHelperWrapper.SignedInAccount);
		}

		public void SetRegisterWithAccount(string account)
		{
			Debug.Log("NetEase SDK register " + account);
		}

		public void SetLoginWithAccount(string account)
		{
			Debug.Log("NetEase SDK login " + account);
		}

		public void UploadOrderCreatingData(OrderCreatingDataForUpload data)
		{
			Debug.Log("NetEase SDK order created " + data.OrderNo + " : " + data.Amount + " " + data.CurrencyType);
		}

		public void UploadPaymentData(PaymentDataForUpload data)
		{
			Debug.Log("NetEase SDK payment " + data.OrderNo + " : " + data.Amount + " " + data.CurrencyType + " by " + data.PayType);
		}

		public void Purchase(BotrendPayInfoHelper info, EventHandler handler)
		{
			Debug.Log("NetEase SDK purchase " + info.ProductId + " x" + info.ProductCount + " for " + info.ProductPrice + " " + info.CurrencyType + (NeOnlineHelperWrapper.PurchasesPaid ? ": paid" : ": unpaid"));
			if (NeOnlineHelperWrapper.PurchasesPaid)
				handler.Success(info.OrderId);
			else
				handler.Fail("unpaid");
		}
	}
}
