// Stands in for Unity: PlayerPrefs, kept as tab-separated lines in a file that a later run reads back.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static Dictionary<string, string> prefs;
        static string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Program", "PlayerPrefs.txt");

        // Where Save writes; setting it drops what was read from the file before.
        public static string file
        {
            get => path;
            set
            {
                path = value;
                prefs = null;
            }
        }

        static Dictionary<string, string> Prefs()
        {
            if (prefs == null)
            {
                prefs = new Dictionary<string, string>();
                if (File.Exists(path))
                {
                    foreach (string line in File.ReadAllLines(path))
                    {
                        string[] kv = line.Split('\t', 2);
                        prefs[kv[0]] = kv[1];
                    }
                }
            }
            return prefs;
        }

        public static int GetInt(string key, int defaultValue)
        {
            return Prefs().TryGetValue(key, out string v) ? int.Parse(v) : defaultValue;
        }

        public static string GetString(string key, string defaultValue)
        {
            return Prefs().TryGetValue(key, out string v) ? v : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            Prefs()[key] = value.ToString();
        }

        public static void SetString(string key, string value)
        {
            Prefs()[key] = value;
        }

        /// <summary>
        /// Only this call writes the file, so values set without it are lost at exit, whereas Unity
        /// also writes PlayerPrefs when the application quits.
        /// </summary>
        public static void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, string> kv in Prefs())
            {
                lines.Add(kv.Key + "\t" + kv.Value);
            }
            File.WriteAllLines(path, lines);
        }
    }
}
