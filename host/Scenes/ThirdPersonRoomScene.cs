using UnityEngine;

namespace Host
{
	/// <summary>
	/// The third-person room: Talrimex (CharacterController, TalrimexThirdController, an animated model and the
	/// camera under it, which TalrimexCamera turns with him) standing on a floor at y 0. No scene loads it in src;
	/// the host and tests do.
	/// </summary>
	public static class ThirdPersonRoomScene
	{
		public static void Build()
		{
			SceneKit.Add<Collider>("Floor");
			var player = SceneKit.Add<TalrimexThirdController>("Talrimex");
			player.controller = player.gameObject.AddComponent<CharacterController>();
			player.mAnimator = SceneKit.Add<Animator>("Model", player.transform);
			player.mCamera = SceneKit.Add<TalrimexCamera>("Main Camera", player.transform);
			player.mCamera.transform.localPosition = new Vector3(0f, 2f, -4f);
			player.speed = player.NormalSpeed;
			player.RotateSpeed = 90f;
		}
	}
}
