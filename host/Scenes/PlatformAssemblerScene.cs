using UnityEngine;

namespace Host
{
	/// <summary>Builds the objects of PlatformAssemblerScene.</summary>
	public static class PlatformAssemblerScene
	{
		public static void Build()
		{
		}
	}
}
