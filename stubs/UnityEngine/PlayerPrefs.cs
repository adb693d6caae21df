// Stand-in for Unity's PlayerPrefs (UnityEngine): values kept in one JSON file, written on every change,
// so that a saved game survives a restart. FilePath points it at another file (and reads that file).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static string filePath;
        static Dictionary<string, string> values;

        public static string FilePath
        {
            get { return filePath ?? Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.json"); }
            set
            {
                filePath = value;
                values = File.Exists(value) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(value)) : new Dictionary<string, string>();
            }
        }

        static Dictionary<string, string> Values
        {
            get
            {
                if (values == null) FilePath = FilePath;
                return values;
            }
        }

        public static bool HasKey(string key) { return Values.ContainsKey(key); }

        public static string GetString(string key) { return Values.TryGetValue(key, out string value) ? value : ""; }

        public static void SetString(string key, string value)
        {
            Values[key] = value;
            File.WriteAllText(FilePath, JsonSerializer.Serialize(values));
        }
    }
}
