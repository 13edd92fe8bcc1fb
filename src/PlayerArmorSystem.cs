using UnityEngine;
using System.Collections;

/// <summary>
/// Dresses the player: the weapon and the armor parts, base (inner suit) and outer (plates), each
/// group the children of its transform.
/// </summary>
public class PlayerArmorSystem : MonoBehaviour {

	public GameObject weapon;
	public Transform baseArmors;
	public Transform outerArmors;

	/// <summary>
	/// armorID of the armor worn, set by Initialize from the equipped inventory item.
	/// </summary>
	public int armorID = -1;

	/// <summary>
	/// Puts on the equipped armor: every part and the weapon shown, from the next frame.
	/// </summary>
	public IEnumerator Initialize() {
		armorID = PlayerProgress.Instance.Inventory.EquippedItem().armorID;
		yield return null;
		SetActiveBaseArmors(true, 0f);
		SetActiveOuterArmors(true, 0f);
		weapon.SetActive(true);
	}

	/// <summary>
	/// Shows or hides the base armor parts; speed is the dissolve speed, the parts switch at once here.
	/// </summary>
	public void SetActiveBaseArmors(bool isActive, float speed) {
		SetActiveChildren(baseArmors, isActive);
	}

	/// <summary>
	/// Shows or hides the outer armor parts, as SetActiveBaseArmors.
	/// </summary>
	public void SetActiveOuterArmors(bool isActive, float speed) {
		SetActiveChildren(outerArmors, isActive);
	}

	static void SetActiveChildren(Transform group, bool isActive) {
		foreach (Transform part in group) {
			part.gameObject.SetActive(isActive);
		}
	}
}
