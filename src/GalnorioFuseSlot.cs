/*
 * A fusion slot that holds one inventory armor. SetItem copies the child's armor, icon, index and
 * fusion experience and swaps the placeholder image for the armor image; ReleaseItem clears all of
 * this and unselects the child. OnEnable calls ReleaseItem, so the slot starts empty each time it
 * is shown.
 */
using UnityEngine;

using UnityEngine.EventSystems;
using UnityEngine.UI;

public class GalnorioFuseSlot : MonoBehaviour {
    public bool isHaveItem = false;
    public Image NoArmorImage;
    public Image ArmorImage;
    public RectTransform mTransform;
    public ArmorInventoryItem ArmorItem;

    public GalnorioInventoryChild mChildInterface;
    /// <summary>
    /// -1 marks a slot with no item.
    /// </summary>
    public int CurrentItemIndex = -1;
    public float SacExp = 0;

    void OnEnable()
    {
        ReleaseItem();
    }

    public void SetItem(GalnorioInventoryChild ChildInterface)
    {
        mChildInterface = ChildInterface;
        ArmorItem = ChildInterface.ArmorItem;
        ArmorImage.sprite = ChildInterface.ArmorIcon.sprite;
        ArmorImage.gameObject.SetActive(true);
        NoArmorImage.gameObject.SetActive(false);
        CurrentItemIndex = ChildInterface.ItemInventoryIndex;
        SacExp = ChildInterface.ArmorItem.FusionExp();
        isHaveItem = true;
    }

    public void ReleaseItem()
    {
        // The reset runs only when a child is held; an empty slot's images are left as they are.
        if (mChildInterface)
        {
            isHaveItem = false;
            CurrentItemIndex = -1;
            SacExp = 0;
            ArmorImage.gameObject.SetActive(false);
            NoArmorImage.gameObject.SetActive(true);
            mChildInterface.UnselectItem();
            mChildInterface = null;
        }
    }
}
