using Host;
using UnityEngine;
using Xunit;

namespace Game.Tests.Shared
{
	/// <summary>
	/// The third-person controller in the ThirdPersonRoom scene: gravity, the floor at y 0, turning, the camera.
	/// </summary>
	public class TalrimexThirdControllerTests
	{
		static TalrimexThirdController Talrimex()
		{
			Program.Start("ThirdPersonRoom");
			return Object.FindObjectOfType<TalrimexThirdController>();
		}

		[Fact]
		public void AJumpRisesAndFallsBackUnderGravity()
		{
			TalrimexThirdController player = Talrimex();
			EngineDriver.SetButton("Jump", true);
			EngineDriver.Frame();
			EngineDriver.SetButton("Jump", false);
			EngineDriver.Run(0.4f);
			// Peak of jumpSpeed 8 against gravity 20: 8 * 8 / (2 * 20) = 1.6.
			Assert.InRange(player.transform.position.y, 1.5f, 1.6f);
			Assert.False(player.controller.isGrounded);

			EngineDriver.Run(0.5f);
			Assert.Equal(0f, player.transform.position.y);
			Assert.True(player.controller.isGrounded);
			Assert.Equal(new[] { "TriggerJump" }, player.mAnimator.Triggers);
		}

		[Fact]
		public void InTheAirTheGroundVelocityIsKept()
		{
			TalrimexThirdController player = Talrimex();
			EngineDriver.SetAxis("Vertical", 1f);
			EngineDriver.SetButton("Jump", true);
			EngineDriver.Frame();
			EngineDriver.SetButton("Jump", false);
			EngineDriver.SetAxis("Vertical", 0f);
			EngineDriver.Run(0.5f);

			// Still in the air, still going forward at speed 6 (31 frames of 1/60 s).
			Assert.True(player.transform.position.y > 0f);
			Assert.Equal(6f * 31 / 60, player.transform.position.z, 3);
		}

		/// <summary>Q and E turn at RotateSpeed degrees per second; the camera takes the rotation and the walk follows it.</summary>
		[Theory]
		[InlineData(KeyCode.E, 45f, 1f)]
		[InlineData(KeyCode.Q, 315f, -1f)]
		public void QAndETurnTheControllerAndTheCamera(KeyCode key, float yaw, float sideways)
		{
			TalrimexThirdController player = Talrimex();
			EngineDriver.SetKey(key, true);
			EngineDriver.Run(0.5f);
			EngineDriver.SetKey(key, false);
			EngineDriver.Frame();

			Assert.Equal(yaw, player.transform.eulerAngles.y, 2);
			Assert.Equal(yaw, player.mCamera.transform.eulerAngles.y, 2);
			EngineDriver.SetAxis("Vertical", 1f);
			EngineDriver.Run(0.5f);
			Vector3 p = player.transform.position;
			Assert.True(p.z > 0.5f);
			Assert.Equal(p.z, p.x * sideways, 3);
		}
	}
}
