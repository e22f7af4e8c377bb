// Unity の代わり: シーンのようにスクリプトと UI オブジェクトを作り、Start と UI イベントのハンドラを呼ぶ。
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using QuaneBex.Puzle;
using UnityEngine;
using UnityEngine.UI;

// Runs the scenario named by the first argument and prints the resulting state. "options" opens an
// OptionController and applies name/value pairs through its handlers, and "esm" fills the answer
// controls, saves, and echoes the newest log line. The two puzzle names go to Play, and anything
// else prints usage.
switch (args.Length > 0 ? args[0] : "") {
case "options":
    OptionController option = new OptionController {
        ESMOptionToggle = new Toggle(),
        BeatTimerToggle = new Toggle(),
        BeatTimerSettingCanvas = new GameObject(),
        StopWatchCanvas = new GameObject(),
        VolumeGainSlider = new Slider()
    };
    // Start is not public, so reflection calls it; it runs before the pairs so that they change
    // the values it opened with.
    typeof(OptionController).GetMethod("Start", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(option, null);
    // Pairs start at the second argument; a trailing name without a value is dropped and unknown
    // names are skipped, e.g. "esm off volume 0.3" applies two changes.
    for (int i = 1; i + 1 < args.Length; i += 2) {
        if (args[i] == "esm") {
            option.ESMOptionToggle.isOn = args[i + 1] == "on";
            option.SetESMOptionFlag();
        } else if (args[i] == "beat") {
            option.BeatTimerToggle.isOn = args[i + 1] == "on";
            option.SetBeatTimerFlag();
        } else if (args[i] == "volume") {
            // Invariant culture parses "0.3" the same way in every locale.
            option.VolumeGainSlider.value = float.Parse(args[i + 1], CultureInfo.InvariantCulture);
            option.SetVolume();
        }
    }
    Console.WriteLine("ESM prompt: " + (option.ESMOptionToggle.isOn ? "on" : "off"));
    Console.WriteLine("beat timer: " + (option.BeatTimerToggle.isOn ? "on" : "off"));
    Console.WriteLine("BeatTimerSettingCanvas: " + (option.BeatTimerSettingCanvas.activeSelf ? "shown" : "hidden"));
    Console.WriteLine("StopWatchCanvas: " + (option.StopWatchCanvas.activeSelf ? "shown" : "hidden"));
    Console.WriteLine("volume: " + option.VolumeGainSlider.value.ToString(CultureInfo.InvariantCulture));
    break;
case "esm":
    // Fewer than three arguments after "esm" throw here.
    SaveESMLogController esm = new SaveESMLogController {
        SliderChallengePoint = new Slider { value = float.Parse(args[1], CultureInfo.InvariantCulture) },
        SliderSkillPoint = new Slider { value = float.Parse(args[2], CultureInfo.InvariantCulture) },
        ChallengePointText = new Text(),
        SkillPointText = new Text(),
        InputTask = new InputField { text = args[3] }
    };
    esm.SetChallengePoint();
    esm.SetSkillPoint();
    esm.SetTask();
    esm.SaveLogs();
    Console.WriteLine("challenge: " + esm.ChallengePointText.text + ", skill: " + esm.SkillPointText.text);
    Console.WriteLine("logged: " + File.ReadLines(Path.Combine(Application.persistentDataPath, "ESMLog.csv")).Last());
    break;
case "numberplace":
    Play(new NumberPlace(), args);
    break;
case "magicsquare":
    Play(new MagicSquare(), args);
    break;
default:
    Console.WriteLine("usage: options [esm on|off] [beat on|off] [volume V] | esm CHALLENGE SKILL TASK | numberplace SEED [R,C=V ...] | magicsquare SEED [R,C=V ...]");
    break;
}

static void Play(PuzzleManager puzzle, string[] args)
{
    puzzle.GenerateProblem(int.Parse(args[1]));
    foreach (string cell in args.Skip(2)) {
        // "2,3=5" splits on both separators into 2, 3, 5; a part that is not an integer throws.
        int[] value = cell.Split(',', '=').Select(int.Parse).ToArray();
        // Row and column are given from 1 and shifted to 0-based indices, so 0 or 10 throws.
        puzzle.PuzzleProblem[value[0] - 1, value[1] - 1] = value[2];
    }
    for (int x = 0; x < 9; x++) {
        Console.WriteLine(string.Join(" ", Enumerable.Range(0, 9).Select(y => puzzle.PuzzleProblem[x, y].ToString().PadLeft(3))));
    }
    Console.WriteLine("CheckAnswer: " + puzzle.CheckAnswer());
}
