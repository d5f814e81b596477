// Stand-in for the engine's PlayerPrefs: a key-value store of ints, floats and strings, written to
// the file prefs.json in Application.persistentDataPath on every change and read from it again on a
// new start (Engine.Reset).
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace UnityEngine
{
    public static partial class PlayerPrefs
    {
        private static Dictionary<string, object> values;
        private static string loadedFrom;

        private static string FilePath
        {
            get { return Path.Combine(Application.persistentDataPath, "prefs.json"); }
        }

        private static Dictionary<string, object> Values
        {
            get
            {
                string file = FilePath;
                if (values == null || loadedFrom != file)
                {
                    loadedFrom = file;
                    values = File.Exists(file)
                        ? JsonConvert.DeserializeObject<Dictionary<string, object>>(File.ReadAllText(file)) ?? new Dictionary<string, object>()
                        : new Dictionary<string, object>();
                }

                return values;
            }
        }

        internal static void Reload()
        {
            values = null;
        }

        public static void SetInt(string key, int value)
        {
            Set(key, (long)value);
        }

        public static void SetFloat(string key, float value)
        {
            Set(key, (double)value);
        }

        public static void SetString(string key, string value)
        {
            Set(key, value);
        }

        public static int GetInt(string key)
        {
            return GetInt(key, 0);
        }

        public static int GetInt(string key, int defaultValue)
        {
            return Values.TryGetValue(key, out object v) && v is long l ? (int)l : defaultValue;
        }

        public static float GetFloat(string key, float defaultValue)
        {
            return Values.TryGetValue(key, out object v) && v is double d ? (float)d : defaultValue;
        }

        public static string GetString(string key)
        {
            return GetString(key, string.Empty);
        }

        public static string GetString(string key, string defaultValue)
        {
            return Values.TryGetValue(key, out object v) && v is string s ? s : defaultValue;
        }

        public static bool HasKey(string key)
        {
            return Values.ContainsKey(key);
        }

        public static void DeleteKey(string key)
        {
            if (Values.Remove(key))
            {
                Save();
            }
        }

        public static void Save()
        {
            File.WriteAllText(FilePath, JsonConvert.SerializeObject(Values, Formatting.Indented));
        }

        private static void Set(string key, object value)
        {
            Values[key] = value;
            // Each set writes the file at once, whereas Unity writes preferences only on Save or
            // when the application quits.
            Save();
        }
    }
}
