using UnityEngine;

namespace Host
{
	/// <summary>Builds the objects of FreedomMainScene.</summary>
	public static class FreedomMainScene
	{
		public static void Build()
		{
		}
	}
}
