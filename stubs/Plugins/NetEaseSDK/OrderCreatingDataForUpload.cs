// Stand-in for the NetEase SDK's iOS OrderCreatingDataForUpload: an order the game reports as created.
namespace NetEaseSDK
{
	public class OrderCreatingDataForUpload
	{
		public string OrderNo { get; set; }
		public string CurrencyType { get; set; }
		public float Amount { get; set; }
	}
}
