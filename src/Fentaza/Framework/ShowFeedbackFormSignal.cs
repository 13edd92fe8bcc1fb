using strange.extensions.signal.impl;

namespace Fentaza.Framework
{
	/// <summary>
	/// Opens the feedback form.
	/// </summary>
	public class ShowFeedbackFormSignal : Signal {}
}
