using UnityEngine;

namespace Host
{
	/// <summary>Builds the objects of FreedomArmoryScene.</summary>
	public static class FreedomArmoryScene
	{
		public static void Build()
		{
		}
	}
}
