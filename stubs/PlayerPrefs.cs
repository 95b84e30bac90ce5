// Stand-in for the Unity engine's PlayerPrefs: kept across runs in PlayerPrefs.txt in the working directory,
// a key and its value on each line, split by a tab.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        private const string path = "PlayerPrefs.txt";

        private static Dictionary<string, string> saved;

        private static Dictionary<string, string> values => saved ??= File.Exists(path)
            ? File.ReadAllLines(path).Select(line => line.Split('\t', 2)).ToDictionary(pair => pair[0], pair => pair[1])
            : new Dictionary<string, string>();

        public static void SetInt(string key, int value) => SetString(key, value.ToString(CultureInfo.InvariantCulture));

        public static void SetFloat(string key, float value) => SetString(key, value.ToString(CultureInfo.InvariantCulture));

        public static void SetString(string key, string value)
        {
            values[key] = value;
            Save();
        }

        /// <summary>
        /// 0 for a missing key.
        /// </summary>
        public static int GetInt(string key) => int.TryParse(GetString(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out var value) ? value : 0;

        public static float GetFloat(string key) => float.TryParse(GetString(key), NumberStyles.Float, CultureInfo.InvariantCulture, out var value) ? value : 0;

        public static string GetString(string key) => values.TryGetValue(key, out var value) ? value : "";

        public static void DeleteAll()
        {
            values.Clear();
            Save();
        }

        private static void Save() => File.WriteAllLines(path, values.Select(pair => pair.Key + "\t" + pair.Value));
    }
}
