/*
 * Snaps a horizontal ScrollRect to whole pages. InitSnap sizes the content for all children and
 * spreads one normalized snap point per page evenly from 0 to 1. DragEnd picks the nearest point,
 * keeps only the current page and its neighbours active, and tweens the scroll there with iTween,
 * which calls OnUpdatePost on each update.
 */
using UnityEngine;
using System.Collections.Generic;

using UnityEngine.UI;

public class GalnorioArmoryInventory : MonoBehaviour
{
    public ScrollRect scroll;

    public RectTransform ListParent;
    public Vector2 ChildSize;
    public Vector2 Spacing;

    private float ParentMaxSize;
    private int ChildCount;

    List<float> points;
    public List<GameObject> Pages;

    public int CurrentPage;

	/// <summary>
	/// Pages are collected in child order, so page i lines up with snap point i.
	/// </summary>
	void Start () {
        for (int i = 0; i < ListParent.childCount; i++)
        {
            Pages.Add(ListParent.GetChild(i).gameObject);
        }

        InitSnap();
    }

    public void InitSnap()
    {
        points = new List<float>();
        ChildCount = ListParent.childCount;

        ParentMaxSize = ChildCount * ChildSize.x + ChildCount * Spacing.x;
        ListParent.sizeDelta = new Vector2(ParentMaxSize, ChildSize.y);

        if (ChildCount > 1)
        {
            // For example, 5 pages give a step of 0.25 and points 0, 0.25, 0.5, 0.75 and 1. A
            // single page takes the else branch instead of dividing by zero.
            float step = 1f / (ChildCount - 1f);

            for (int i = 0; i < ChildCount; i++)
            {
                points.Add(i * step);
            }
        }
        else
        {
            points.Add(0f);
        }
    }

    public void DragEnd()
    {
        int index = FindNearest(scroll.horizontalNormalizedPosition, points);
        CurrentPage = index;
        for (int i = 0; i < Pages.Count; i++)
        {
            // The pages on either side stay active so they are visible while dragging toward them.
            if (i == CurrentPage - 1 || i == CurrentPage || i == CurrentPage + 1)
                Pages[i].SetActive(true);
            else
                Pages[i].SetActive(false);
        }
        
        MoveTo(points[index]);
    }

    private int FindNearest(float position, List<float> snapPoints)
    {
        float distance = Mathf.Infinity;
        int nearestIndex = 0;
        for (int index = 0; index < snapPoints.Count; index++)
        {
            // The strict comparison means a tie keeps the earlier index.
            if (Mathf.Abs(snapPoints[index] - position) < distance)
            {
                distance = Mathf.Abs(snapPoints[index] - position);
                nearestIndex = index;
            }
        }
        return nearestIndex;
    }

    void MoveTo(float TargetX)
    {
        TADebug.LogWarning(DebugFeature.UI, "MoveTo " + TargetX);

        // "onupdate" names the method iTween calls with each interpolated value; OnUpdatePost
        // writes that value back to the scroll.
        iTween.ValueTo(gameObject, iTween.Hash("from", scroll.horizontalNormalizedPosition,
                                               "to", TargetX,
                                                "time", 0.5f,
                                                "easetype", iTween.EaseType.easeOutCirc,
                                                "onupdate", "OnUpdatePost"));
    }

    void OnUpdatePost(float newPos)
    {
        scroll.horizontalNormalizedPosition = newPos;
    }
}
