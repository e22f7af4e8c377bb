/*
 * Copies ESM log values from sliders and a text input into the inherited Saved fields, echoing
 * each point value as text with a "pt" suffix. SaveLogs fills the frequency fields before it calls
 * Save.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using LanleZo.ExperienceSamplingMethod;

public class SaveESMLogController : SaveESMLog
{
    public Slider SliderChallengePoint;

    public Slider SliderSkillPoint;

    public Text ChallengePointText;

    public Text SkillPointText;

    public InputField InputTask;

    public void SetChallengePoint()
    {
        // Convert.ToInt32 rounds the float slider value to the nearest integer, ties to even: 3.5
        // becomes 4 and 2.5 becomes 2.
        base.SavedChallengePoint = Convert.ToInt32(SliderChallengePoint.value);
        this.ChallengePointText.text = Convert.ToString(base.SavedChallengePoint) + "pt";
    }

    public void SetSkillPoint()
    {
        base.SavedSkillPoint = Convert.ToInt32(SliderSkillPoint.value);
        this.SkillPointText.text = Convert.ToString(base.SavedSkillPoint) + "pt";
    }

    public void SetTask()
    {
        base.SavedTask = InputTask.text;
    }

    void SetLeftFrequency()
    {
        base.SavedLeftFrequency = PlayerPrefs.GetInt("NowLeftFrequency");
    }

    void SetRightFrequency()
    {
        base.SavedRightFrequency = PlayerPrefs.GetInt("NowRightFrequency");
    }

    /// <summary>
    /// PlayerPrefs.GetInt returns 0 when a frequency key is missing.
    /// </summary>
    public void SaveLogs()
    {
        SetLeftFrequency ();
        SetRightFrequency ();
        Save ();
    }
}
