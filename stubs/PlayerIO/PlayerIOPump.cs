// Stand-in for the Player.IO client's main-thread dispatcher: a hidden object that delivers waiting answers each frame.
using UnityEngine;

namespace PlayerIOClient
{
	/// <summary>
	/// Calls PlayerIOServer.Pump every frame; made by the first answer that has to wait for one.
	/// </summary>
	internal class PlayerIOPump : MonoBehaviour
	{
		private static PlayerIOPump instance;

		internal static void Ensure()
		{
			if (instance != null)
				return;
			GameObject go = new GameObject("[PlayerIO]");
			Object.DontDestroyOnLoad(go);
			instance = go.AddComponent<PlayerIOPump>();
		}

		private void Update()
		{
			PlayerIOServer.Pump();
		}
	}
}
