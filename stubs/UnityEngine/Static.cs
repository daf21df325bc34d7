// Stand-in for the Unity engine (UnityEngine): time, random numbers, the log, saved preferences,
// resources and touch input, with only the members the game calls.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime;
        public static float unscaledDeltaTime;
        public static float timeScale = 1;
    }

    public static class Random
    {
        private static System.Random random = new System.Random();

        public static void InitState(int seed)
        {
            random = new System.Random(seed);
        }

        public static float value { get { return (float)random.NextDouble(); } }

        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }

        /// <summary>
        /// Never returns max, as NextDouble stays below 1, unlike Unity, whose float Range can
        /// return max.
        /// </summary>
        public static float Range(float min, float max)
        {
            return min + (float)random.NextDouble() * (max - min);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            System.Console.WriteLine(message);
        }
    }

    /// <summary>
    /// Kept as "key=value" lines in PlayerPrefs.txt in the working folder, written at each change.
    /// </summary>
    public static class PlayerPrefs
    {
        private const string file = "PlayerPrefs.txt";
        private static Dictionary<string, string> values;

        private static Dictionary<string, string> Values
        {
            get
            {
                if (values == null)
                {
                    values = File.Exists(file)
                        ? File.ReadAllLines(file).Select(l => l.Split('=', 2)).ToDictionary(p => p[0], p => p[1])
                        : new Dictionary<string, string>();
                }
                return values;
            }
        }

        public static int GetInt(string key, int defaultValue)
        {
            string s;
            return Values.TryGetValue(key, out s) ? int.Parse(s) : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            SetString(key, value.ToString());
        }

        public static string GetString(string key, string defaultValue)
        {
            string s;
            return Values.TryGetValue(key, out s) ? s : defaultValue;
        }

        public static void SetString(string key, string value)
        {
            Values[key] = value;
            Save();
        }

        public static void DeleteAll()
        {
            Values.Clear();
            Save();
        }

        private static void Save()
        {
            File.WriteAllLines(file, Values.Select(p => p.Key + "=" + p.Value));
        }
    }

    /// <summary>
    /// No art exists: each path loads a blank prefab of that name, kept under an inactive holder.
    /// </summary>
    public static class Resources
    {
        private static GameObject holder;
        private static Dictionary<string, GameObject> loaded = new Dictionary<string, GameObject>();

        public static T Load<T>(string path) where T : Object
        {
            if (!holder)
            {
                holder = new GameObject("Resources");
                holder.SetActive(false);
                Object.DontDestroyOnLoad(holder);
                loaded.Clear();
            }
            GameObject prefab;
            if (!loaded.TryGetValue(path, out prefab))
            {
                prefab = new GameObject(path);
                prefab.transform.SetParent(holder.transform);
                loaded[path] = prefab;
            }
            return prefab.GetComponent<T>();
        }
    }

    public static class Input
    {
        /// <summary>
        /// Only button 0 is answered, from EngineLoop.touch; other buttons read false, unlike
        /// Unity, which tracks each button.
        /// </summary>
        public static bool GetMouseButton(int button)
        {
            return button == 0 && EngineLoop.touch;
        }
    }
}
