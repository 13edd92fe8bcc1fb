using UnityEngine;

namespace Host
{
	/// <summary>Builds the objects of SdkObjects.</summary>
	public static class SdkObjects
	{
		public static void Build()
		{
		}
	}
}
