/*
 * Plays a platform chain for testing. On entry it takes the list of platform names, rebuilds them
 * in the scene through a coroutine, switches on the game camera and player movement, and binds the
 * health and energy bars to gameplay events. On exit it unsubscribes, hides the window and starts
 * another rebuild, so the scene returns to the chain with the player reset. Stop hands the same
 * list back to browse-testing.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

namespace NewAssembler{
	
	[System.Serializable]
	public class AssemblerState_TestPlay : FSMState {
		
		public NewAssemblerManager parent;

		public GameObject testPlayWindow;
		public GameObject gameCamera;
		public Button stopButton;
		public Slider health;
		public Slider energy;
		public Text healthText;
		public Text energyText;

		/// <summary>
		/// The chain passed in by browse-testing; the same list object goes back on stop.
		/// </summary>
		private System.Collections.Generic.List<string> allPlatforms;
		/// <summary>The running rebuild, stopped when the next one starts so one loads the chain at a time.</summary>
		private Coroutine rebuild;

		// standard methods
		public AssemblerState_TestPlay():base(){
			
		}
		
		public override void OnEnter (object param){
			allPlatforms = (System.Collections.Generic.List<string>)param;

			testPlayWindow.SetActive (true);
			stopButton.GetComponentInChildren<Text>().text = "Stop";
			stopButton.onClick.AddListener (()=>{OnStopClicked();});

			if (rebuild != null) parent.StopCoroutine(rebuild);
			// StartCoroutine runs the coroutine up to its first yield at once, so the player is
			// reset and movement disabled before the lines below enable it again.
			rebuild = parent.StartCoroutine(ReinitializePlatforms ());
            gameCamera.SetActive(true);

			// Game
			Player.Instance.movementSystem.EnableYMovement (true);
			Player.Instance.movementSystem.EnableXMovement (true);
			Player.Instance.healthSystem.health.AddHealth (1000000);
			parent.InitializePlayer();
			// Bar width scales with the maximum: MaxHealth 300 gives width 100, and MaxEnergy 200
			// gives width 100.
			SetSizeDeltaX (health.GetComponent<RectTransform>(), (Player.Instance.healthSystem.health.MaxHealth/3));
			SetSizeDeltaX (energy.GetComponent<RectTransform>(), (Player.Instance.energySystem.energy.MaxEnergy/2));

			healthText.text = Player.Instance.healthSystem.health.MaxHealth.ToString ();
			energyText.text = Player.Instance.energySystem.energy.MaxEnergy.ToString ();
			GameplayEventsManager.onPlayerHealthChangedE += OnPlayerHealthChanged;
			GameplayEventsManager.onPlayerEnergyChangedE += OnEnergyChanged;
		}
		
		public override void OnExit (){
			GameplayEventsManager.onPlayerHealthChangedE -= OnPlayerHealthChanged;
			GameplayEventsManager.onPlayerEnergyChangedE -= OnEnergyChanged;
			testPlayWindow.SetActive (false);
			stopButton.onClick.RemoveAllListeners ();

			parent.StopCoroutine(rebuild);
			// Rebuilds on exit too, leaving the chain in place and the player reset with movement
			// off for browsing.
			rebuild = parent.StartCoroutine(ReinitializePlatforms ());
			gameCamera.SetActive (false);
		}

		private void OnPlayerHealthChanged(float beforePercent, float afterPercent){
			health.value = afterPercent;
			// The int cast truncates the current value, so 57.9 shows as 57.
			healthText.text = ((int)Player.Instance.healthSystem.health.CurrentHealth).ToString ();
		}

		private void OnEnergyChanged(float beforePercent, float afterPercent){
			energy.value = afterPercent;
			energyText.text = ((int)Player.Instance.energySystem.energy.CurrentEnergy).ToString ();
		}

		public void SetSizeDeltaX(RectTransform rectTransform, float value){
			Vector2 size = rectTransform.sizeDelta;
			size.x = value;
			rectTransform.sizeDelta = size;
		}

		// Actions
		private IEnumerator ReinitializePlatforms(){
            Player.Instance.powerupSystem.EndPowerup(PowerupType.Jetpack);

			Player.Instance.transform.position = new Vector3(-50,2,0);
			Player.Instance.movementSystem.EnableXMovement (false);
			Player.Instance.movementSystem.EnableYMovement (false);

			// destroy all platforms, then rebuild all platforms
			while(parent.platforms.Count > 0){
				Destroy (parent.platforms[0]);
			}
			
			// Destroy takes effect at the end of the frame, so waiting one frame lets the old
			// platforms go before new ones are placed.
			yield return null;
			
			for(int i = 0; i < allPlatforms.Count; i ++){
				// The position is read fresh each step, so each platform lands at the limiter left
				// by the one before.
				Vector3 loadedPosition = BorderLimiterManager.Instance.GetRightMostLimiterPosition();
				parent.LoadPlatformByName (allPlatforms[i], loadedPosition);
				// Half a second between loads, so 4 platforms take about 2 seconds to appear.
				yield return new WaitForSeconds (0.5f);
			}
			
			yield return null;
		}

		private void OnStopClicked(){
			parent.GoToState (parent.stateBrowseTesting, allPlatforms);
		}
	}
}
