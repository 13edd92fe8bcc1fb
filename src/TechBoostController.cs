using UnityEngine;

/// <summary>
/// The boost choice of the tech boost window. Chosen boosts wait in
/// ConsumableManager.selectedItems; closing the window without launching drops them.
/// </summary>
public class TechBoostController : MonoBehaviour
{
	void OnEnable()
	{
		GalnorioEvent.OnCloseTechBoostE += HandleOnCloseTechBoostE;
	}

	void OnDisable()
	{
		GalnorioEvent.OnCloseTechBoostE -= HandleOnCloseTechBoostE;
	}

	/// <summary>A boost button: chooses or un-chooses that boost (a ConsumableTypes value).</summary>
	public void ToggleBoost(int boost)
	{
		ConsumableTypes type = (ConsumableTypes)boost;
		if (!ConsumableManager.Instance.selectedItems.Remove(type))
			ConsumableManager.Instance.selectedItems.Add(type);
	}

	void HandleOnCloseTechBoostE()
	{
		// At launch ConsumeAllItems has already taken the choice, so this only drops an unlaunched one.
		ConsumableManager.Instance.selectedItems.Clear();
	}
}
