// Stand-in for the Unity engine's PlayerPrefs (see README, "Stand-ins"): ints kept as key=value
// lines in PlayerPrefs.txt in the working folder.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        const string FileName = "PlayerPrefs.txt";
        static Dictionary<string, int> values;

        static Dictionary<string, int> Values
        {
            get
            {
                if (values == null)
                {
                    values = !File.Exists(FileName) ? new Dictionary<string, int>() : File.ReadAllLines(FileName)
                        .Where(line => line.Contains('=')).Select(line => line.Split('='))
                        .ToDictionary(pair => pair[0].Trim(), pair => int.Parse(pair[1]));
                }
                return values;
            }
        }

        // 0 for a missing key.
        public static int GetInt(string key)
        {
            int value;
            return Values.TryGetValue(key, out value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            Values[key] = value;
            // Writes the file on every call, unlike Unity, which keeps changes in memory until
            // PlayerPrefs.Save or the application quits.
            Save();
        }

        public static void DeleteAll()
        {
            Values.Clear();
            Save();
        }

        static void Save()
        {
            File.WriteAllLines(FileName, Values.Select(pair => pair.Key + "=" + pair.Value));
        }
    }
}
