/*
 * Checks OptionController against the PlayerPrefs file: a fresh screen shows the defaults, values
 * set through the handlers come back on the next opened screen, and turning the beat timer off
 * hides both canvases. The constructor deletes the file so each test starts from nothing. The
 * shared "PlayerPrefs" collection keeps these tests from running alongside
 * SaveESMLogControllerTests, which uses the same file.
 */
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[Collection("PlayerPrefs")]
public class OptionControllerTests
{
    public OptionControllerTests()
    {
        // xUnit builds a new instance for each test, so this runs before every one; a missing file
        // is not an error.
        File.Delete(Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"));
    }

    // Unity の代わりに画面を開く: UI オブジェクトを作り、Start を呼ぶ。
    static OptionController Open()
    {
        OptionController option = new OptionController {
            ESMOptionToggle = new Toggle(),
            BeatTimerToggle = new Toggle(),
            BeatTimerSettingCanvas = new GameObject(),
            StopWatchCanvas = new GameObject(),
            VolumeGainSlider = new Slider()
        };
        typeof(OptionController).GetMethod("Start", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(option, null);
        return option;
    }

    [Fact]
    public void OpensWithTheDefaultsWhenNothingIsSaved()
    {
        OptionController option = Open();

        Assert.True(option.ESMOptionToggle.isOn);
        Assert.False(option.BeatTimerToggle.isOn);
        Assert.False(option.BeatTimerSettingCanvas.activeSelf);
        Assert.False(option.StopWatchCanvas.activeSelf);
        Assert.Equal(0.05f, option.VolumeGainSlider.value);
    }

    [Fact]
    public void WhatTheHandlersSaveIsWhatTheNextScreenOpensWith()
    {
        OptionController first = Open();
        first.ESMOptionToggle.isOn = false;
        first.SetESMOptionFlag();
        first.BeatTimerToggle.isOn = true;
        first.SetBeatTimerFlag();
        first.VolumeGainSlider.value = 0.3f;
        first.SetVolume();
        Assert.True(first.BeatTimerSettingCanvas.activeSelf);

        // A second screen reads only what the first saved; the stopwatch canvas stays hidden even
        // with the beat timer on.
        OptionController next = Open();
        Assert.False(next.ESMOptionToggle.isOn);
        Assert.True(next.BeatTimerToggle.isOn);
        Assert.True(next.BeatTimerSettingCanvas.activeSelf);
        Assert.False(next.StopWatchCanvas.activeSelf);
        Assert.Equal(0.3f, next.VolumeGainSlider.value);
    }

    [Fact]
    public void TurningTheBeatTimerOffHidesBothCanvasesAndIsSaved()
    {
        OptionController option = Open();
        option.BeatTimerToggle.isOn = true;
        option.SetBeatTimerFlag();
        // Shown directly so the test can see that turning the timer off hides it as well.
        option.StopWatchCanvas.SetActive(true);

        option.BeatTimerToggle.isOn = false;
        option.SetBeatTimerFlag();

        Assert.False(option.BeatTimerSettingCanvas.activeSelf);
        Assert.False(option.StopWatchCanvas.activeSelf);
        Assert.False(Open().BeatTimerToggle.isOn);
    }
}
