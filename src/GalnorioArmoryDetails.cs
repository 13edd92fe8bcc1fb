/*
 * Fills the details panel for one inventory armor. SetDetails looks up the item and its database
 * entry, then writes the name, category, star rank, stats, score multiplier, XP bar and skill
 * boxes before showing the armor description. Pressing a skill icon replaces the description with
 * that skill's text and moves the highlight to it; pressing the armor icon switches back.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

using UnityEngine.UI;

public class GalnorioArmoryDetails : MonoBehaviour
{
    public ArcherExpBar mArcherExpBar;
    public GalnorioArmorUpgrade mArmorUpgrader;

    public Image ArmorIcon;
    public StarRankController ArmorRank;
    public List<GalnorioSkillBox> SkillBoxes;

    public Text ArmorName;
    public Text ArmorNameShadow;

    public Text HealthPoint;
    public Text AttackPoint;
    public Text DashPoint;
    public Text ScorePoint;

    public Text TxtDetails;
    public Text TxtArmorCategory;

    public Text txtUpgradeTab;

    /// <summary>
    /// CurrentInfo and CurrentItem are set by SetDetails and read by UpdateArmorDetails, so
    /// SetDetails must run before the icon handlers.
    /// </summary>
    public ArmorInventoryData CurrentInfo;
    public ArmorInventoryItem CurrentItem;

    public string desc;

    void Start()
    {
        SetDetails(PlayerProgress.Instance.Inventory.EquippedID);
    }

    public GameObject MainArmorHighlight;
    public List<GameObject> SkillHighlight;

    public void SetDetails(int InventoryIndex)
    {


        // InventoryIndex is used directly on Armors with no range check.
        CurrentItem = PlayerProgress.Instance.Inventory.Armors[InventoryIndex];
        CurrentInfo = GameDatabase.Instance.equipments[CurrentItem.armorID];

        ArmorIcon.sprite = SpriteLoader.GetArmorIcon(CurrentItem);
        ArmorName.text = CurrentInfo.equipName.ToUpper();
        ArmorNameShadow.text = CurrentInfo.equipName.ToUpper();


        if (CurrentInfo.armorType == ArmorCategory.none)
        {
            TxtArmorCategory.text = string.Empty;
        }
        else
        {
            TxtArmorCategory.text = GameDatabase.Instance.armorTypes[CurrentInfo.armorType.ToString()].ToUpper();
        }

        ArmorRank.SetStar(CurrentItem.Rank(), CurrentItem.MaxRank());

        HealthPoint.text = string.Empty + CurrentItem.TotalHealth();
        AttackPoint.text = string.Empty + CurrentItem.TotalDamage();
        DashPoint.text = string.Empty + CurrentItem.TotalEnergy();

        // The score multiplier is shown on top of 1; for example, a Multiplier of 0.25 shows
        // "x1.25".
        ScorePoint.text = "x" + (1f + CurrentItem.Multiplier());

        ExpLevel exp = CurrentItem.xpLevel;

        // At levels 10, 20 and 30 the bar is drawn at 0.99 and the button reads promote instead of
        // fuse.
        if (CurrentItem.xpLevel.level == 10 || CurrentItem.xpLevel.level == 20 || CurrentItem.xpLevel.level == 30)
        {
            TADebug.LogWarning(DebugFeature.UI, "Set Full MAX EXP");
            exp.levelPercent = 0.99f;
            txtUpgradeTab.text = GameDatabase.Instance.systemMessages[SystemMessageNames.ui_armory_btn_fusion_promote.ToString()];
        }
        else
        {
            txtUpgradeTab.text = GameDatabase.Instance.systemMessages[SystemMessageNames.ui_armory_btn_fusion_fuse.ToString()];
        }

        mArcherExpBar.SetXpLevelFromZero(exp);

        for (int i = 0; i < SkillBoxes.Count; i++)
        {
            SkillBoxes[i].SetSkillBox(CurrentItem, i);
        }

        UpdateArmorDetails();
    }

    public void OnArmorIconPressed()
    {
        GalnorioAudio.OnButtonClick();
        UpdateArmorDetails();
    }

    void UpdateArmorDetails()
    {
        TxtDetails.text = string.Empty + CurrentItem.GetLocalizedArmorDescription();

        MainArmorHighlight.SetActive(true);
        for (int i = 0; i < SkillHighlight.Count; i++)
        {
            SkillHighlight[i].SetActive(false);
        }

    }

    /// <summary>
    /// skill_index must be a valid index into both SkillHighlight and SkillBoxes.
    /// </summary>
    public void OnSkillIconPressed(int skill_index)
    {
        GalnorioAudio.OnButtonClick();
        
        MainArmorHighlight.SetActive(false);
        for (int i = 0; i < SkillHighlight.Count; i++)
        {
            // Every highlight is cleared first, so only the pressed skill's highlight ends up
            // active.
            SkillHighlight[i].SetActive(false);

            if (i == skill_index)
                SkillHighlight[i].SetActive(true);
        }

        SkillBoxes[skill_index].SetDetailsText();
    }
}
