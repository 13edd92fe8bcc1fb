/*
 * Shows the core upgrade list and the selected upgrade's details. RefreshList updates or creates
 * one GalnorioCoreChild per UpgradeManager entry, sizes the content and redraws the selection;
 * clicking a child routes back through OnItemSelected. OnUpgradeItem tries the purchase for
 * SelectedIndex and then refreshes the view so levels and prices show the result.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.UI;

public class GalnorioCore : MonoBehaviour
{
    public GameObject ChildPrefab;
    public RectTransform ListParent;
    /// <summary>
    /// Indexed by upgrade index, so it needs at least as many sprites as there are upgrade items.
    /// </summary>
    public List<Sprite> PUSprites;
    public List<GalnorioCoreChild> ChildList;

    public int SelectedIndex;
    public Image CurrentIcon;
    public Text CurrentLevel;
    public Text CurrentName;
    public Text CurrentDesc;
    public Text CurrentPrice;
    public Text CurrentPriceShadow;

    void OnEnable()
    {
        // Each time the panel opens, selection starts at the first upgrade.
        SelectedIndex = 0;
        RefreshList();
    }

    public void RefreshList()
    {
        TADebug.LogWarning(DebugFeature.UI,"Refreshing Core List");
        for (int i = 0; i < UpgradeManager.Instance.upgradeItems.Count; i++)
        {
            if (i < ChildList.Count)
            {
                ChildList[i].SetUpData(i, this, PUSprites[i]);
            }
            else
            {
                AddChild(i);
            }
        }

        // Each entry takes 110 units of width at a height of 150; for example, 6 upgrades give
        // 660.
        ListParent.sizeDelta = new Vector2(110 * UpgradeManager.Instance.upgradeItems.Count, 150);

        UpdateSelectedView(SelectedIndex);
    }

    void AddChild(int i)
    {
        GameObject tChild = Instantiate(ChildPrefab);
        tChild.name = "coreAbility" + i;
        tChild.transform.SetParent(ListParent.transform);
        tChild.GetComponent<RectTransform>().localScale = Vector3.one;
        tChild.GetComponent<RectTransform>().anchoredPosition3D = Vector3.zero;
        tChild.GetComponent<RectTransform>().localRotation = Quaternion.Euler(Vector3.zero);

        GalnorioCoreChild coreChild = tChild.GetComponent<GalnorioCoreChild>();
        coreChild.SetUpData(i, this, PUSprites[i]);

        ChildList.Add(coreChild);
    }

    public void OnItemSelected(int index)
    {
        GalnorioAudio.OnItemSelected();
        UpdateSelectedView(index);
    }

    void UpdateSelectedView(int index)
    {
        for (int i = 0; i < ChildList.Count; i++)
        {
            if (ChildList[i].ChildIndex == index)
            {
                ChildList[i].SetAsSelected(true);
            }
            else
            {
                ChildList[i].SetAsSelected(false);
            }
        }

        SelectedIndex = index;
        CurrentIcon.sprite = PUSprites[index];
        
        CurrentLevel.text = "Lv " + PlayerProgress.Instance.Player.UpgradeLevels[index];
        CurrentName.text = string.Empty + UpgradeManager.Instance.upgradeItems[index].upgradeName;

        var upgradeDescription = UpgradeManager.Instance.upgradeItems[index].GetLocalizedDescription();
        // The ~VALUE~ placeholder is replaced with the current total from GetTotalValue.
        if (upgradeDescription.Contains("~VALUE~"))
        {
            upgradeDescription = upgradeDescription.Replace("~VALUE~", GetTotalValue(UpgradeManager.Instance.upgradeItems[index]));
        }
        CurrentDesc.text = upgradeDescription;
        
        // A price at or above MAX_PRICE means the upgrade is fully upgraded, so "MAX" is shown
        // instead of a number.
        if (UpgradeManager.Instance.upgradeItems[index].GetUpgradePrice().Price >= PriceData.MAX_PRICE)
        {
            CurrentPrice.text = "MAX";
            CurrentPriceShadow.text = "MAX";
        }
        else
        {
            CurrentPrice.text = string.Empty + UpgradeManager.Instance.upgradeItems[index].GetUpgradePrice().Price;
            CurrentPriceShadow.text = string.Empty + UpgradeManager.Instance.upgradeItems[index].GetUpgradePrice().Price;
        }
    }

    public string GetTotalValue(PlayerUpgradeInfo upgradeInfo)
    {
        float baseValue = upgradeInfo.baseValue;
        float level = upgradeInfo.upgradeLevel;
        float growthValue = upgradeInfo.growthValue;

        // For example, base 5, level 3 and growth 2 give "11".
        return (baseValue + (level * growthValue)).ToString();
    }

    public void OnUpgradeItem()
    {
        if (UpgradeManager.Instance.upgradeItems[SelectedIndex].GetUpgradePrice().Price >= PriceData.MAX_PRICE)
        {
            FreedomDialog.Instance.SetDialog(FreedomDialogType.OK_DIALOG, SystemMessageNames.ui_armor_core_max_upgrade);
        }
        else if (UpgradeManager.Instance.Upgrade(SelectedIndex))
        {
            GalnorioAudio.OnUpgradeComplete();
        }
        else
        {
            GalnorioAudio.OnUpgradeFail();
            FreedomDialog.Instance.SetDialog(FreedomDialogType.OK_DIALOG, SystemMessageNames.message_not_enough_gears);
        }
        // Refresh runs after all three outcomes so the list and details match the upgrade state.
        RefreshList();
        OnItemSelected(SelectedIndex);
    }

    public void NegativeGacha()
    {
    }
}
