using Host;
using UnityEngine;
using Xunit;

namespace Game.Tests.Shared
{
	/// <summary>
	/// Essentials and DestroyDuplicates: the managers are spawned once and the scene's new copy goes away.
	/// </summary>
	public class EssentialsTests
	{
		[Fact]
		public void ASecondLoadKeepsOneCopyWithLiveManagers()
		{
			Program.Start("FreedomMain");
			Essentials first = Object.FindObjectOfType<Essentials>();
			SceneManager.Instance.GoToScene(TargetScenes.FreedomArmory);
			EngineDriver.Frame();
			SceneManager.Instance.GoToScene(TargetScenes.FreedomMain);
			EngineDriver.Frame();

			Assert.Equal(new[] { first }, Object.FindObjectsOfType<Essentials>());
			Assert.Single(Object.FindObjectsOfType<DestroyDuplicates>());
			Component[] managers = { SceneManager.Instance, AudioManager.Instance, TutorialManager.Instance, BatteryManager.Instance, ConsumableManager.Instance };
			Assert.All(managers, m => Assert.Same(first.transform, m.transform.parent));
			Assert.Equal(5, first.transform.childCount);
			Assert.Single(Object.FindObjectsOfType<AudioManager>());
		}

		/// <summary>Unity sends OnLevelWasLoaded in no set order: the new copy's handler may run first.</summary>
		[Fact]
		public void TheNewCopysHandlerRunningFirstLeavesThePersistentObject()
		{
			Program.Start("FreedomMain");
			Essentials first = Object.FindObjectOfType<Essentials>();
			EngineDriver.Frame();
			DestroyDuplicates copy = new GameObject("Essentials").AddComponent<DestroyDuplicates>();
			typeof(DestroyDuplicates).GetMethod("OnLevelWasLoaded", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(copy, new object[] { 1 });
			Assert.True(first);
			Assert.Same(first.transform, AudioManager.Instance.transform.parent);
		}

		/// <summary>A scene object named as the prefab, or as its clone, counts as already spawned; another name does not.</summary>
		[Theory]
		[InlineData("AudioManager", false)]
		[InlineData("AudioManager(Clone)", false)]
		[InlineData("AudioManager (1)", true)]
		public void APrefabIsSkippedWhenItsNameOrCloneNameIsInTheScene(string present, bool spawned)
		{
			Program.Start("ThirdPersonRoom");
			Object.DestroyImmediate(EngineDriver.Find("Essentials"));
			EngineDriver.RegisterScene("Probe", () => { SharedObjects.Build(); new GameObject(present); });
			EngineDriver.LoadScene("Probe");

			Transform essentials = EngineDriver.Find("Essentials").transform;
			Assert.Equal(spawned, essentials.Find("AudioManager(Clone)") != null);
			Assert.Equal(spawned ? 5 : 4, essentials.childCount);
		}
	}
}
