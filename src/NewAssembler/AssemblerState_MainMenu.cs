/*
 * Shows the main menu and sends the assembler button to level loading and the tester button to
 * browse-testing.
 */
using UnityEngine;
using UnityEngine.UI;

namespace NewAssembler{
	[System.Serializable]
	public class AssemblerState_MainMenu : FSMState {
		
		public NewAssemblerManager parent;

		public GameObject mainMenuWindow;
		public Button assemblerButton;
		public Button testerButton;

		// standard methods
		public AssemblerState_MainMenu():base(){
			
		}
		
		public override void OnEnter(){
			mainMenuWindow.SetActive (true);

			assemblerButton.onClick.AddListener (()=>{OnAssemblerClicked();});
			testerButton.onClick.AddListener (()=>{OnTesterClicked();});
		}

		public override void OnExit (){
			// Listeners added on enter are removed here, so re-entering does not stack handlers.
			assemblerButton.onClick.RemoveAllListeners ();
			testerButton.onClick.RemoveAllListeners ();
			mainMenuWindow.SetActive (false);
		}

		private void OnAssemblerClicked(){
			parent.GoToState (parent.stateLoadLevel);
		}

		private void OnTesterClicked(){
			parent.GoToState (parent.stateBrowseTesting);
		}
	}
}
