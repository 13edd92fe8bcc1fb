/*
 * Gives each child of a page its inventory index, counting on from earlier pages: with 8 children,
 * page 2 gets indexes 16 to 23.
 */
using UnityEngine;
using System.Collections.Generic;

public class GalnorioArmoryPage : MonoBehaviour
{
    public int PageIndex;
    public List<GalnorioInventoryChild> ChildList;

    void Start()
    {
        InitPage();
    }

    public void InitPage()
    {
        for (int i = 0; i < ChildList.Count; i++)
        {
            ChildList[i].SetChild(PageIndex * ChildList.Count + i);
        }
    }
}
