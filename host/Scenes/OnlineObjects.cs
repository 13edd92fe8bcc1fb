using UnityEngine;

namespace Host
{
	/// <summary>Builds the objects of OnlineObjects.</summary>
	public static class OnlineObjects
	{
		public static void Build()
		{
		}
	}
}
