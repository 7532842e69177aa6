// Stand-in for the game engine's UnityEngine.PlayerPrefs: kept in memory; when PLAYERPREFS_FILE names a file,
// read from it at first use and written back on Save().
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = Read();

        static Dictionary<string, object> Read()
        {
            var read = new Dictionary<string, object>();
            string file = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE");
            if (!string.IsNullOrEmpty(file) && File.Exists(file))
                foreach (string[] p in File.ReadAllLines(file).Select(l => l.Split('\t')).Where(p => p.Length == 3))
                    read[p[0]] = p[1] == "int" ? int.Parse(p[2]) : p[2];
            return read;
        }

        /// <summary>
        /// Only an explicit call writes the file here; Unity also saves preferences to disk by
        /// itself when the application quits.
        /// </summary>
        public static void Save()
        {
            string file = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE");
            if (!string.IsNullOrEmpty(file))
                File.WriteAllLines(file, values.Select(kv => kv.Key + "\t" + (kv.Value is int ? "int" : "string") + "\t" + kv.Value));
        }

        public static bool HasKey(string key)
        {
            return values.ContainsKey(key);
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            return values.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static string GetString(string key, string defaultValue = "")
        {
            return values.TryGetValue(key, out object v) && v is string s ? s : defaultValue;
        }

        public static void SetString(string key, string value)
        {
            values[key] = value;
        }

        public static void DeleteAll()
        {
            values.Clear();
        }

        /// <summary>Every stored key and value, for the host's "prefs" command.</summary>
        public static IEnumerable<KeyValuePair<string, object>> All()
        {
            return values.OrderBy(kv => kv.Key);
        }
    }
}
