// Stands in for the WPPayment store plug-in: nothing here sells or grants a purchase.
namespace WPPayment
{
	public class Payment { }

	public class IAPProductListing
	{
		public string FormattedPrice { get; set; }
	}
}
