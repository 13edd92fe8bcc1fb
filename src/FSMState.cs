using UnityEngine;

/// <summary>
/// One state of an FSMSystem. Derives from UnityEngine.Object so states can call Instantiate and
/// Destroy unqualified (Destroy is the one below); states are plain [Serializable] fields of their
/// owner, created with new.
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

	/// <summary>
	/// Object.Destroy for the states: a platform section is deactivated first, so it leaves the lists of
	/// active sections at once (its Platform announces that) and the states' "destroy until the list is
	/// empty" loops end; the object itself goes at the end of the frame as usual.
	/// </summary>
	public static new void Destroy(Object obj) {
		GameObject go = obj as GameObject;
		if (go && go.GetComponent<Platform>()) {
			go.SetActive(false);
		}
		Object.Destroy(obj);
	}
}
