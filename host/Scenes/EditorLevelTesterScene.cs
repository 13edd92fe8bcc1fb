using UnityEngine;

namespace Host
{
	/// <summary>Builds the objects of EditorLevelTesterScene.</summary>
	public static class EditorLevelTesterScene
	{
		public static void Build()
		{
		}
	}
}
