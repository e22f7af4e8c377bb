/*
 * Keeps the option toggles, beat timer canvases and volume slider in step with PlayerPrefs.
 * InitOption loads stored values into the UI only once, guarded by InitFlag. The Set methods write
 * the current UI state back, and SetBeatTimerFlag also shows or hides the canvases.
 */
using UnityEngine;
using UnityEngine.UI;

public class OptionController : MonoBehaviour
{
    public Toggle ESMOptionToggle;

    public Toggle BeatTimerToggle;

    /// <summary>
    /// Set after the first load, so later InitOption calls leave the UI untouched.
    /// </summary>
    bool InitFlag;

    public GameObject BeatTimerSettingCanvas;

    public GameObject StopWatchCanvas;

    public Slider VolumeGainSlider;

    void Start()
    {
        InitOption ();
    }

    public void InitOption ()
    {
        if (InitFlag == false) {
            // A missing key defaults to 1, so the ESM option starts on.
            if (PlayerPrefs.GetInt ("ESMOptionFlag", 1) == 1) {
                ESMOptionToggle.isOn = true;
            } else {
                ESMOptionToggle.isOn = false;
            }

            // A missing key defaults to 0, which turns the timer off; the stopwatch canvas is
            // hidden in both branches.
            if (PlayerPrefs.GetInt ("BeatTimerFlag", 0) == 0) {
                BeatTimerToggle.isOn = false;
                this.BeatTimerSettingCanvas.SetActive (false);
                this.StopWatchCanvas.SetActive (false);
            } else {
                BeatTimerToggle.isOn = true;
                this.BeatTimerSettingCanvas.SetActive (true);
                this.StopWatchCanvas.SetActive (false);
            }

            // Without a stored value the slider starts at 0.05.
            VolumeGainSlider.value = PlayerPrefs.GetFloat ("BeatVolume", 0.05f);

            InitFlag = true;
        }
    }

    public void SetESMOptionFlag ()
    {
        int esm_option_flag = 0;

        if (ESMOptionToggle.isOn) {
            esm_option_flag = 1;
        }

        PlayerPrefs.SetInt ("ESMOptionFlag", esm_option_flag);
    }

    public void SetBeatTimerFlag ()
    {
        int beat_timer_flag = 0;

        if (BeatTimerToggle.isOn) {
            beat_timer_flag = 1;
        }

        PlayerPrefs.SetInt ("BeatTimerFlag", beat_timer_flag);

        if (beat_timer_flag == 1) {
            this.BeatTimerSettingCanvas.SetActive (true);
        } else {
            this.BeatTimerSettingCanvas.SetActive (false);
            this.StopWatchCanvas.SetActive (false);
        }
    }

    public void SetVolume ()
    {
        PlayerPrefs.SetFloat ("BeatVolume", VolumeGainSlider.value);
    }
}
