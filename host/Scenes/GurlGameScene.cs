using UnityEngine;

namespace Host
{
	/// <summary>Builds the objects of GurlGameScene.</summary>
	public static class GurlGameScene
	{
		public static void Build()
		{
		}
	}
}
