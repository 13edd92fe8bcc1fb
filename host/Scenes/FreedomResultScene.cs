using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
	/// <summary>
	/// Builds the objects of FreedomResultScene: the result controller with its priority window (ARC_01,
	/// step 1, hidden), the tap-to-continue text and the step 2 window.
	/// </summary>
	public static class FreedomResultScene
	{
		public static void Build()
		{
			var result = SceneKit.Add<ArcherResultController>("Result");
			SceneKit.Fill(result);
			result.txtTapToContinue.text = "TAP TO CONTINUE";
			var step = result.Step1 = new ARC_01 { WaitForCompletion = 1f, ShowColor = Color.white, HideColor = new Color(1f, 1f, 1f, 0f) };
			step.MainWindow = Rect("MainWindow", result.transform);
			step.DetailsWindow = Rect("DetailsWindow", step.MainWindow);
			step.TxtPriorityMissionDetails = SceneKit.Add<Text>("TxtDetails", step.DetailsWindow);
			step.ImgFlash = SceneKit.Add<Image>("ImgFlash", step.MainWindow);
			step.RotatingRings = Rect("RotatingRings", step.MainWindow);
			step.RotatingRings.localScale = Vector3.zero;
			step.RotatingRings.gameObject.SetActive(false);
			step.ImgComplete = Rect("ImgComplete", step.MainWindow);
			step.ImgComplete.localScale = new Vector3(3f, 3f, 3f);
			step.ImgFail = Rect("ImgFail", step.MainWindow);
			step.LightSweep = Rect("LightSweep", step.MainWindow);
			// The scene holds the window hidden, as ARC_01's own InitHidePost leaves it.
			typeof(ARC_01).GetMethod("InitHidePost", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(step, null);
		}

		static RectTransform Rect(string name, Transform parent)
		{
			return (RectTransform)SceneKit.Child(name, parent).transform;
		}
	}
}
