using System;

/// <summary>
/// Player-side events (inventory, purchases, toasts, UI buttons), each raised by its static On... or
/// verb method.
/// </summary>
public static class PlayerEventsManager
{
	public static event Action onRefreshInventoryHandlerE;
	public static event Action<GashaponType> onGachaPurchasedE;
	public static event Action onForceStopToastE;
	public static event Action<UIButtonState> onUIButtonClickedE;

	/// <summary>The inventory changed: its views rebuild their slots.</summary>
	public static void OnRefreshInventory() { if (onRefreshInventoryHandlerE != null) onRefreshInventoryHandlerE(); }
	public static void OnGachaPurchased(GashaponType type) { if (onGachaPurchasedE != null) onGachaPurchasedE(type); }
	/// <summary>Any toast on screen closes at once (the run is being left).</summary>
	public static void ForceStopToast() { if (onForceStopToastE != null) onForceStopToastE(); }
	/// <summary>A menu button was used.</summary>
	public static void OnUIButtonClicked(UIButtonState button) { if (onUIButtonClickedE != null) onUIButtonClickedE(button); }
}
