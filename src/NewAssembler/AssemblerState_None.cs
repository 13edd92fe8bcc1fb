/*
 * Holds a parent link only and adds no enter or exit behaviour.
 */
using UnityEngine;

namespace NewAssembler{
	[System.Serializable]
	public class AssemblerState_None : FSMState {
		
		public NewAssemblerManager parent;
		
		// standard methods
		public AssemblerState_None():base(){
			
		}
	}
}
