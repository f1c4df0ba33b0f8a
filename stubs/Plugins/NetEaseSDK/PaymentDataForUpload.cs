// Stand-in for the NetEase SDK's iOS PaymentDataForUpload: a payment the game reports as taken.
namespace NetEaseSDK
{
	public class PaymentDataForUpload
	{
		public string OrderNo { get; set; }
		public float Amount { get; set; }
		public string CurrencyType { get; set; }
		public string PayType { get; set; }
	}
}
