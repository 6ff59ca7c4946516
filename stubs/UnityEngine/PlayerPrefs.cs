// Stand-in for Unity's PlayerPrefs (Unity can't run here): saved values kept in one JSON file whose
// path the host sets (in memory until then); Save writes the file.
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        static string file;

        // Loads the values saved in path (none if it does not exist yet); Save writes there.
        internal static void Open(string path)
        {
            file = path;
            values.Clear();
            if (!File.Exists(path))
                return;
            foreach (KeyValuePair<string, object> pair in JsonConvert.DeserializeObject<Dictionary<string, object>>(File.ReadAllText(path)))
                values[pair.Key] = pair.Value is long ? (object)(int)(long)pair.Value : pair.Value is double ? (object)(float)(double)pair.Value : pair.Value;
        }

        /// <summary>
        /// Until Open has set a file, Save writes nothing and the values live only in memory,
        /// unlike Unity, which always saves to its own store on the platform.
        /// </summary>
        public static void Save()
        {
            if (file != null)
                File.WriteAllText(file, JsonConvert.SerializeObject(values, Formatting.Indented));
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            object value;
            return values.TryGetValue(key, out value) && value is int ? (int)value : defaultValue;
        }

        public static float GetFloat(string key, float defaultValue = 0f)
        {
            object value;
            return values.TryGetValue(key, out value) && value is float ? (float)value : defaultValue;
        }

        public static string GetString(string key, string defaultValue = "")
        {
            object value;
            return values.TryGetValue(key, out value) && value is string ? (string)value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static void SetFloat(string key, float value)
        {
            values[key] = value;
        }

        public static void SetString(string key, string value)
        {
            values[key] = value;
        }

        public static bool HasKey(string key)
        {
            return values.ContainsKey(key);
        }

        public static void DeleteKey(string key)
        {
            values.Remove(key);
        }

        public static void DeleteAll()
        {
            values.Clear();
        }
    }
}
