using UnityEngine;

namespace Host
{
	/// <summary>Builds the objects of FreedomResultScene.</summary>
	public static class FreedomResultScene
	{
		public static void Build()
		{
		}
	}
}
