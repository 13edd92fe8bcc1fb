using UnityEngine;

namespace Host
{
	/// <summary>Builds the objects of SharedObjects.</summary>
	public static class SharedObjects
	{
		public static void Build()
		{
		}
	}
}
