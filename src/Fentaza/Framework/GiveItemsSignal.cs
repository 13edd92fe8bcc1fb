using strange.extensions.signal.impl;

namespace Fentaza.Framework
{
	/// <summary>
	/// Gives a gift item to friends (item id, gifting type).
	/// </summary>
	public class GiveItemsSignal : Signal<string, TTGiftingType> {}
}
