using strange.extensions.signal.impl;

namespace Fentaza.Framework
{
	/// <summary>
	/// Asks friends for a gift item (item id, gifting type).
	/// </summary>
	public class AskForItemsSignal : Signal<string, TTGiftingType> {}
}
