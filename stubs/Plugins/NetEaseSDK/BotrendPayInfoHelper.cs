// Stand-in for the NetEase SDK's iOS BotrendPayInfoHelper: the order a purchase on the iOS bridge is made for.
namespace NetEaseSDK
{
	public class BotrendPayInfoHelper
	{
		public string CallbackInfo { get; set; }
		public string CallbackURL { get; set; }
		public string OrderId { get; set; }
		public int OrderType { get; set; }
		public int ProductCount { get; set; }
		public string ProductId { get; set; }
		public string ProductName { get; set; }
		public string CurrencyType { get; set; }
		public int ProductPrice { get; set; }
		public string RoleId { get; set; }
		public string RoleName { get; set; }
		public string ServerId { get; set; }
		public string ServerName { get; set; }
	}
}
