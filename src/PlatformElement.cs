using UnityEngine;

/// <summary>
/// A part added to a platform section in the assembler.
/// </summary>
public class PlatformElement : MonoBehaviour {

	/// <summary>
	/// One per NewAssemblerManager.paths entry, in that order; each name is a button under
	/// "Element Chooser/" in the assembly window.
	/// </summary>
	public enum ElementType {
		PlatformBase,
		Collectible,
		Enemy,
		Interactable,
		PlatformProp
	}
}

