// Stands in for the Unity engine: only the members that the game's scripts call.
// The UI controls hold their values; PlayerPrefs keeps its values in a text file, as Unity keeps them between launches.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Empty in this stub, so nothing calls Start, unlike Unity, which calls it on an active script
    /// before its first frame.
    /// </summary>
    public class MonoBehaviour
    {
    }

    public class GameObject
    {
        public bool activeSelf { get; private set; } = true;

        public void SetActive(bool value)
        {
            activeSelf = value;
        }
    }

    public static class Application
    {
        /// <summary>
        /// The working directory here, unlike Unity, which gives a per-application data folder.
        /// </summary>
        public static string persistentDataPath => Directory.GetCurrentDirectory();
    }

    public static class PlayerPrefs
    {
        static string FilePath => Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");

        static Dictionary<string, string> Load()
        {
            if (!File.Exists(FilePath))
            {
                return new Dictionary<string, string>();
            }
            return File.ReadAllLines(FilePath).Select(line => line.Split('\t', 2)).ToDictionary(pair => pair[0], pair => pair[1]);
        }

        static void Set(string key, string value)
        {
            Dictionary<string, string> prefs = Load();
            prefs[key] = value;
            File.WriteAllLines(FilePath, prefs.Select(pair => pair.Key + "\t" + pair.Value));
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            return Load().TryGetValue(key, out string value) ? int.Parse(value, CultureInfo.InvariantCulture) : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            Set(key, value.ToString(CultureInfo.InvariantCulture));
        }

        public static float GetFloat(string key, float defaultValue = 0f)
        {
            return Load().TryGetValue(key, out string value) ? float.Parse(value, CultureInfo.InvariantCulture) : defaultValue;
        }

        public static void SetFloat(string key, float value)
        {
            Set(key, value.ToString(CultureInfo.InvariantCulture));
        }
    }
}

namespace UnityEngine.UI
{
    public class Toggle
    {
        public bool isOn { get; set; }
    }

    public class Slider
    {
        public float value { get; set; }
    }

    public class Text
    {
        public string text { get; set; }
    }

    public class InputField
    {
        public string text { get; set; }
    }
}
