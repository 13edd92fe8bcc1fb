/*
 * Builds the game scene's objects: the managers, a fixed list of three missions, the HUD, the
 * pause menu and the dialog. Every animated piece starts in its hidden pose: inactive, at zero
 * scale or at zero alpha.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
	/// <summary>
	/// Builds the objects of GurlGameScene: the game and input managers, the run's normal targets, the HUD
	/// (combo, wave banner, ready text, whole-screen fader), the pause menu and the dialog box.
	/// </summary>
	public static class GurlGameScene
	{
		/// <summary>
		/// White at zero alpha, used as the combo's hidden color.
		/// </summary>
		static readonly Color Hidden = new Color(1f, 1f, 1f, 0f);

		public static void Build()
		{
			SceneKit.Add<GameManager>("GameManager").gameObject.AddComponent<InputsManager>();
			// Three missions with ids 0 to 2 and values 50, 1000 and 300.
			SceneKit.Add<ZXMissionManager>("Missions").activeMissions = new List<MissionScenario> {
				Target(0, MissionTypes.DESTROY_MINIONS, 50), Target(1, MissionTypes.RUN_METERS, 1000), Target(2, MissionTypes.COLLECT_GEARS, 300) };

			var hud = SceneKit.Add<CanvasGroup>("HUD");
			// The same CanvasGroup is handed to the pause menu as its GameCanvas.
			Hud(hud.transform);
			Pause(hud);
			SceneKit.Fill(SceneKit.Add<FreedomDialog>("Dialog"));
		}

		static MissionScenario Target(int id, MissionTypes type, double value)
		{
			return new MissionScenario(id, type, false, value, GameRewardTypes.REWARD_GEARS, 100, GameRewardTypes.NONE, 0);
		}

		static void Hud(Transform hud)
		{
			var combo = SceneKit.Add<ShootComboHandler>("Combo", hud);
			SceneKit.Fill(combo);
			combo.ShowColor = Color.white;
			combo.HideColor = Hidden;
			foreach (var img in new[] { combo.ComboBG, combo.ComboExtra, combo.ComboText, combo.ComboGlow })
			{
				img.gameObject.SetActive(false);
				// Combo images start inactive at zero scale.
				img.rectTransform.localScale = Vector3.zero;
			}

			var wave = SceneKit.Add<WaveCounter>("Wave", hud);
			SceneKit.Fill(wave);
			wave.animTime = 0.3f;
			wave.waitTime = 1.5f;
			wave.imgBG.gameObject.SetActive(false);
			// The wave banner starts flat (y scale 0), with its text at x = -600.
			wave.imgBG.rectTransform.localScale = new Vector3(1f, 0f, 1f);
			wave.txtWave.rectTransform.anchoredPosition3D = new Vector3(-600f, 0f, 0f);

			var ready = SceneKit.Add<ReadyAnimator>("Ready", hud);
			SceneKit.Fill(ready);
			ready.readyAnim.gameObject.SetActive(false);

			var fader = SceneKit.Add<WholeFader>("WholeFader", hud);
			SceneKit.Fill(fader);
			// The whole-screen fader uses black with a ShowAlpha of 1.
			Fader(fader.mFader, Color.black, 1f);
		}

		/// <summary>A fader hidden at the start: its image at alpha 0, the object inactive.</summary>
		static void Fader(DFader fader, Color color, float showAlpha)
		{
			fader.ShowAlpha = showAlpha;
			// Keeps the color's RGB but starts it at alpha 0; ShowAlpha is stored separately, e.g.
			// 0.6 for the pause background.
			fader.mImage.color = new Color(color.r, color.g, color.b, 0f);
			fader.gameObject.SetActive(false);
		}

		static void Pause(CanvasGroup gameCanvas)
		{
			var pause = SceneKit.Add<PauseController>("PauseMenu");
			pause.mCanvas = pause.gameObject.AddComponent<CanvasGroup>();
			// The pause canvas starts without blocking raycasts.
			pause.mCanvas.blocksRaycasts = false;
			pause.GameCanvas = gameCanvas;
			SceneKit.Fill(pause);
			Fader(pause.BgFader, Color.black, 0.6f);
			foreach (var panel in new[] { pause.border_top, pause.scrl_equip, pause.scrl_Targets, pause.scrl_Buttons, pause.scrl_Toggles })
				panel.gameObject.SetActive(false);
			pause.PauseCountdown.gameObject.SetActive(false);
			// One star per rank value from 0 through RankEnum.A, as in the armory details.
			for (int i = 0; i <= (int)RankEnum.A; i++)
				SceneKit.Add<Image>("Star" + i, pause.starRank.transform);
			var missions = new[] { pause.Mission1, pause.Mission2, pause.Mission3 };
			// Mission1 to Mission3 get MissionIndex 0, 1 and 2 in that order.
			for (int i = 0; i < missions.Length; i++)
				missions[i].MissionIndex = i;
		}
	}
}
