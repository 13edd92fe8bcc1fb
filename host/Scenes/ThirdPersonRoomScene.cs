using UnityEngine;

namespace Host
{
	/// <summary>Builds the objects of ThirdPersonRoomScene.</summary>
	public static class ThirdPersonRoomScene
	{
		public static void Build()
		{
		}
	}
}
