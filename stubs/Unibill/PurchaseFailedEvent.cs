// Stand-in for Unibill's PurchaseFailedEvent: a purchase that was not paid.
namespace Unibill
{
	/// <summary>A failed (unpaid) purchase.</summary>
	public class PurchaseFailedEvent
	{
		public PurchasableItem PurchasedItem { get; private set; }

		public PurchaseFailedEvent(PurchasableItem item)
		{
			PurchasedItem = item;
		}
	}
}
