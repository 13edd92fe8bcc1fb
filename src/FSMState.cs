using UnityEngine;

/// <summary>
/// One state of an FSMSystem. Derives from UnityEngine.Object so states can call Instantiate and
/// Destroy unqualified; states are plain [Serializable] fields of their owner, created with new.
/// </summary>
[System.Serializable]
public class FSMState : Object {

	public FSMState() {
	}

	/// <summary>
	/// Called by FSMSystem.GoToState(state) after the previous state exited.
	/// </summary>
	public virtual void OnEnter() {
	}

	/// <summary>
	/// Called by FSMSystem.GoToState(state, param). A state without its own override enters as
	/// without a parameter.
	/// </summary>
	public virtual void OnEnter(object param) {
		OnEnter();
	}

	public virtual void OnExit() {
	}
}
