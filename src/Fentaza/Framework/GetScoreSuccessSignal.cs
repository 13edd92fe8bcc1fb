using System.Collections.Generic;
using strange.extensions.signal.impl;

namespace Fentaza.Framework
{
	/// <summary>
	/// Carries the scores a score request returned.
	/// </summary>
	public class GetScoreSuccessSignal : Signal<List<TTScoreModel>> {}
}
