/*
 * One entry in the core upgrade list. SetUpData binds it to an upgrade index and its parent and
 * shows the level, name and icon; a click forwards the index to the parent. OnEnable rereads the
 * level using ChildIndex as it stands, which is 0 until SetUpData runs.
 */
using UnityEngine;
using UnityEngine.UI;

public class GalnorioCoreChild : MonoBehaviour
{
    public int ChildIndex;
    public Text txtCurrentLevel;
    public Text txtName;
    public Image IconImage;
    public Image imgBG;
    public Color normalColor;
    public Color SelectedColor;

    private GalnorioCore mParent;
    
    void OnEnable()
    {
        txtCurrentLevel.text = "Lv " + PlayerProgress.Instance.Player.UpgradeLevels[ChildIndex];
    }

    public void SetUpData(int index, GalnorioCore parent, Sprite iconSprite)
    {
        mParent = parent;
        ChildIndex = index;
        txtCurrentLevel.text = "Lv " + PlayerProgress.Instance.Player.UpgradeLevels[ChildIndex];

        TADebug.LogWarning(DebugFeature.UI,"SPLIT CORE NAMES HERE");

        txtName.text = UpgradeManager.Instance.upgradeItems[ChildIndex].upgradeName;

        IconImage.sprite = iconSprite;
    }

    /// <summary>
    /// mParent is only set by SetUpData, which must run before this handler.
    /// </summary>
    public void OnItemSelected()
    {
        mParent.OnItemSelected(ChildIndex);
    }

    public void SetAsSelected(bool isSelected)
    {
        if (isSelected)
        {
            imgBG.color = SelectedColor;
        }
        else
        {
            imgBG.color = normalColor;
        }
    }
}
