// Stand-in for Unibill's PurchaseEvent: a completed purchase with its receipt.
namespace Unibill
{
	/// <summary>A completed purchase.</summary>
	public class PurchaseEvent
	{
		public PurchasableItem PurchasedItem { get; private set; }
		public string Receipt { get; private set; }

		public PurchaseEvent(PurchasableItem item, string receipt)
		{
			PurchasedItem = item;
			Receipt = receipt;
		}
	}
}
