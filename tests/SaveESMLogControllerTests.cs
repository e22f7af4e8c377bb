/*
 * Drives SaveESMLogController through three saves and checks the point labels and the three lines
 * appended to ESMLog.csv, with the frequencies taken from PlayerPrefs. It shares the "PlayerPrefs"
 * collection with OptionControllerTests because both use that file.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[Collection("PlayerPrefs")]
public class SaveESMLogControllerTests
{
    [Fact]
    public void SaveLogsAppendsTheAnswerWithTheBeatFrequenciesToTheLog()
    {
        string log = Path.Combine(Application.persistentDataPath, "ESMLog.csv");
        // Removed first so the log holds exactly the three lines written below.
        File.Delete(log);
        PlayerPrefs.SetInt("NowLeftFrequency", 440);
        PlayerPrefs.SetInt("NowRightFrequency", 446);
        SaveESMLogController esm = new SaveESMLogController {
            SliderChallengePoint = new Slider { value = 7 },
            SliderSkillPoint = new Slider { value = 5 },
            ChallengePointText = new Text(),
            SkillPointText = new Text(),
            InputTask = new InputField { text = "reading" }
        };

        esm.SetChallengePoint();
        esm.SetSkillPoint();
        esm.SetTask();
        esm.SaveLogs();
        // Only the challenge changes, so skill and task carry over to the second line.
        esm.SliderChallengePoint.value = 3;
        esm.SetChallengePoint();
        esm.SaveLogs();
        esm.InputTask.text = "reading, \"notes\"";
        esm.SetTask();
        esm.SaveLogs();

        Assert.Equal("3pt", esm.ChallengePointText.text);
        Assert.Equal("5pt", esm.SkillPointText.text);
        string[] lines = File.ReadAllLines(log);
        Assert.Equal(3, lines.Length);
        Assert.True(DateTime.TryParse(lines[0].Split(',')[0], out _));
        Assert.EndsWith(",7,5,reading,440,446", lines[0]);
        Assert.EndsWith(",3,5,reading,440,446", lines[1]);
        // The task with a comma and quotes is wrapped in quotes, with each inner quote doubled.
        Assert.EndsWith(",3,5,\"reading, \"\"notes\"\"\",440,446", lines[2]);
    }
}
