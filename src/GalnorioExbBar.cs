/*
 * Draws armor experience on a 0–100 bar. Experience becomes hundredths: level plus fraction, times
 * 100, so level 3 at 0.45 is 345 and the bar shows the remainder 45. SetMainExp sets the starting
 * point; FusionItem animates toward the fused result one hundredth per step in a coroutine;
 * OnCancelFuse stops the animation and returns to the main value.
 */
using UnityEngine;
using UnityEngine.UI;

public class GalnorioExbBar : MonoBehaviour {
    public ExpLevel MainExpArmor;
    public ExpLevel FusedExpResult;

    public int OriginPercentage;
    public int CurrentPercentage;
    public int TargetPercentage;
    public int ShowPercentage;

    public Slider mSlider;
    public Text txtHandleExp;
    public Text txtLevel;

    /// <summary>
    /// Delay between steps; each step still lasts at least one frame.
    /// </summary>
    private float waitTime = 0.01f;

    public void SetMainExp(ExpLevel MainExp)
    {
        MainExpArmor = MainExp;
        SetMainPercentage(MainExp);

        
    }

    public void OnCancelFuse()
    {
        StopAllCoroutines();
        // Clearing the fused result before redrawing returns the bar to the main armor's own
        // value.
        FusedExpResult.level = 0;
        FusedExpResult.levelPercent = 0f;
        SetMainPercentage(MainExpArmor);
    }

    /// <summary>
    /// Reads MainExpArmor rather than its argument, so SetMainExp must assign the field first.
    /// </summary>
    void SetMainPercentage(ExpLevel exp)
    {
        float amount = (MainExpArmor.level + MainExpArmor.levelPercent) * 100;

        int totalExp = Mathf.RoundToInt(amount);

        OriginPercentage = totalExp;
        CurrentPercentage = totalExp;
        ShowPercentage = Mathf.Abs(totalExp % 100);

        UpdateBarValue();
    }

    public void FusionItem(ExpLevel FusedExp)
    {
        FusedExpResult = FusedExp;
        SetFusedPercentage(FusedExpResult);
    }

    void SetFusedPercentage(ExpLevel exp)
    {
        float amount = (exp.level + exp.levelPercent) *100;
        TADebug.LogWarning(DebugFeature.UI, "Set EXP : " + amount);
        AnimTo(Mathf.RoundToInt(amount));
    }

    void UpdateBarValue()
    {
        txtHandleExp.text = ShowPercentage + "%";
        mSlider.value = ShowPercentage;
    }

    void AnimTo(int Percentage)
    {
        TADebug.LogWarning(DebugFeature.UI,"Move EXP to " + Percentage);

        TargetPercentage = Percentage;

        if (TargetPercentage == CurrentPercentage)
            return;

        // A fill still running from an earlier fuse stops here, so one fill steps the bar at a time.
        StopAllCoroutines();

        if (TargetPercentage < CurrentPercentage)
        {
            StartCoroutine(AnimDown());
        }
        else
        {
            StartCoroutine(AnimUp());
        }
    }


    System.Collections.IEnumerator AnimUp()
    {
        TADebug.LogWarning(DebugFeature.UI,"AnimUp");
        // Going from 345 to 410, the bar shows 46 to 99, then 0 at 400, then 1 to 10.
        ShowPercentage = CurrentPercentage % 100;

        while (CurrentPercentage < TargetPercentage)
        {
            CurrentPercentage++;

            // Current % is 100, skip this level
            if (CurrentPercentage % 100 == 0)
            {
                // reset to zero
                ShowPercentage = 0;
            }
            else
            {
                ShowPercentage++;

                // % turn 100%, end level, start at zero again
                if (ShowPercentage > 100)
                {
                    ShowPercentage -= 100;
                }
            }

            UpdateBarValue();
            yield return new WaitForSeconds(waitTime);
        }

        OnDone();
    }

    System.Collections.IEnumerator AnimDown()
    {
        TADebug.LogWarning(DebugFeature.UI,"AnimDown");
        // Going from 205 to 195, the bar shows 4 to 1, then 0 at 200, then -1 wraps to 99,
        // followed by 98 to 95.
        ShowPercentage = CurrentPercentage % 100;

        while (CurrentPercentage > TargetPercentage)
        {
            CurrentPercentage--;

            // Current % is 100, skip this level
            if (CurrentPercentage % 100 == 0)
            {
                // reset zero
                ShowPercentage = 0;
            }
            else
            {
                ShowPercentage--;

                // current % is 0, start at 100
                if (ShowPercentage < 0)
                {
                    ShowPercentage += 100;
                }
            }

            ShowPercentage = Mathf.Abs(ShowPercentage);

            UpdateBarValue();

            yield return new WaitForSeconds(waitTime);
        }

        OnDone();
    }

    /// <summary>
    /// Reached only when a run hits its target; a run stopped by StopAllCoroutines never calls it.
    /// </summary>
    void OnDone()
    {
        TADebug.LogWarning(DebugFeature.UI, "Show Dialog Here");
    }
}
