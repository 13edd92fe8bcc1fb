using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Finite state machine on a MonoBehaviour: holds its states and the current one. GoToState exits
/// the current state, then enters the next.
/// </summary>
public class FSMSystem : MonoBehaviour {

	public List<FSMState> states = new List<FSMState>();
	public FSMState currentState;
	/// <summary>
	/// The state left by the last GoToState, for states that return where they came from.
	/// </summary>
	public FSMState previousState;

	public virtual void OnEnable() {
	}

	/// <summary>
	/// A machine switched off (or destroyed with its scene) leaves its state, so the state's event
	/// handlers and listeners do not outlive it.
	/// </summary>
	public virtual void OnDisable() {
		if (!ReferenceEquals(currentState, null))
			ExitCurrent(null);
	}

	public void AddState(FSMState state) {
		states.Add(state);
	}

	public void GoToState(FSMState state) {
		ExitCurrent(state);
		state.OnEnter();
	}

	public void GoToState(FSMState state, object param) {
		ExitCurrent(state);
		state.OnEnter(param);
	}

	void ExitCurrent(FSMState next) {
		// States are new-constructed Objects, which the engine's == treats as null: compare the reference.
		if (!ReferenceEquals(currentState, null)) {
			currentState.OnExit();
		}
		previousState = currentState;
		currentState = next;
	}
}
