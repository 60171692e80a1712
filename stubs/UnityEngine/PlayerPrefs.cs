// Stand-in for the Unity engine, which is not part of this project: saved settings, kept in memory and
// written by Save to one plain key=value file in the working folder, read back at first use.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        private const string FILE_NAME = "PlayerPrefs.txt";
        private static Dictionary<string, string> prefs;

        private static Dictionary<string, string> Prefs
        {
            get
            {
                if (prefs == null)
                {
                    prefs = new Dictionary<string, string>();
                    foreach (string line in File.Exists(FILE_NAME) ? File.ReadAllLines(FILE_NAME) : new string[0])
                    {
                        prefs[line.Substring(0, line.IndexOf('='))] = line.Substring(line.IndexOf('=') + 1);
                    }
                }
                return prefs;
            }
        }

        public static bool HasKey(string _key)
        {
            return Prefs.ContainsKey(_key);
        }

        /// <summary>
        /// A missing key gives 0, as Unity's one-argument GetInt does; the overload that takes a
        /// default value is absent here.
        /// </summary>
        public static int GetInt(string _key)
        {
            return HasKey(_key) ? int.Parse(Prefs[_key]) : 0;
        }

        public static string GetString(string _key)
        {
            return HasKey(_key) ? Prefs[_key] : string.Empty;
        }

        public static void SetInt(string _key, int _value)
        {
            Prefs[_key] = _value.ToString();
        }

        public static void SetString(string _key, string _value)
        {
            Prefs[_key] = _value;
        }

        public static void Save()
        {
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, string> pref in Prefs)
            {
                lines.Add(pref.Key + "=" + pref.Value);
            }
            File.WriteAllLines(FILE_NAME, lines);
        }

        public static void DeleteAll()
        {
            prefs = new Dictionary<string, string>();
        }
    }
}
