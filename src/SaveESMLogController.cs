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
        base.SavedChallengePoint = Convert.ToInt32(value: SliderChallengePoint.value);
        this.ChallengePointText.text = Convert.ToString(value: base.SavedChallengePoint) + "pt";
    }

    public void SetSkillPoint()
    {
        base.SavedSkillPoint = Convert.ToInt32(value: SliderSkillPoint.value);
        this.SkillPointText.text = Convert.ToString(value: base.SavedSkillPoint) + "pt";
    }

    public void SetTask()
    {
        base.SavedTask = Convert.ToString(value: InputTask.text);
    }

    void SetLeftFrequency()
    {
        base.SavedLeftFrequency = PlayerPrefs.GetInt(key: "NowLeftFrequency");
    }

    void SetRightFrequency()
    {
        base.SavedRightFrequency = PlayerPrefs.GetInt(key: "NowRightFrequency");
    }

    public void SaveLogs()
    {
        SetLeftFrequency ();
        SetRightFrequency ();
        Save ();
    }
}
