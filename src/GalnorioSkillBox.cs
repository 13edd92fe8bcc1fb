using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One skill of an armor (by index in its skills): its name in the box, its description in the
/// details text when the skill icon is pressed. An armor with fewer skills shows the box empty.
/// </summary>
public class GalnorioSkillBox : MonoBehaviour
{
	public Text txtSkillName;
	/// <summary>The panel's shared details text (the armory details' TxtDetails).</summary>
	public Text DetailsText;

	public string SkillName;
	public string SkillDescription;

	public void SetSkillBox(ArmorInventoryItem item, int index)
	{
		ArmorInventoryData data = item.EquipData();
		SkillName = index < data.skills.Count ? data.skills[index] : string.Empty;
		SkillDescription = index < data.skillDescriptions.Count ? data.skillDescriptions[index] : string.Empty;
		txtSkillName.text = SkillName == string.Empty ? "-" : SkillName;
	}

	public void SetDetailsText()
	{
		DetailsText.text = SkillName + "\n" + SkillDescription;
	}
}
