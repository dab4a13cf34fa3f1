// Stand-in for Unity's static services: not Unity, only the members the scripts call and what the host needs.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public enum KeyCode
    {
        W, A, S, D, E, Escape
    }

    /// <summary>
    /// Answers from what the host holds; a key or button is down only on the first frame it is held.
    /// </summary>
    public static class Input
    {
        static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>(), keysDown = new HashSet<KeyCode>();
        static readonly HashSet<int> buttons = new HashSet<int>(), buttonsDown = new HashSet<int>();

        public static bool GetKey(KeyCode key) => keys.Contains(key);

        public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);

        public static bool GetMouseButton(int button) => buttons.Contains(button);

        public static bool GetMouseButtonDown(int button) => buttonsDown.Contains(button);

        public static void Press(KeyCode key)
        {
            keysDown.Add(key);
            keys.Add(key);
        }

        public static void Press(int button)
        {
            buttonsDown.Add(button);
            buttons.Add(button);
        }

        public static void ReleaseAll()
        {
            keys.Clear();
            buttons.Clear();
        }

        internal static void EndFrame()
        {
            keysDown.Clear();
            buttonsDown.Clear();
        }
    }

    public static class Time
    {
        internal static float time;
        internal static float unscaledTime;

        public static float timeScale { get; set; } = 1;

        /// <summary>
        /// Every frame here is a fixed 1/60 second times timeScale, unlike Unity, where deltaTime
        /// is the measured length of the last frame.
        /// </summary>
        public static float deltaTime => timeScale / 60;
    }

    /// <summary>
    /// Kept in memory; the host loads them from and saves them to a text file, one "key type value" a line.
    /// </summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key) => values.TryGetValue(key, out var v) && v is int i ? i : 0;

        public static float GetFloat(string key) => values.TryGetValue(key, out var v) && v is float f ? f : 0;

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static void SetFloat(string key, float value)
        {
            values[key] = value;
        }

        public static void DeleteAll()
        {
            values.Clear();
        }

        public static void Load(string path)
        {
            values.Clear();
            foreach (var line in File.Exists(path) ? File.ReadAllLines(path) : new string[0])
            {
                var parts = line.Split(' ');
                values[parts[0]] = parts[1] == "int" ? (object)int.Parse(parts[2], CultureInfo.InvariantCulture) : float.Parse(parts[2], CultureInfo.InvariantCulture);
            }
        }

        public static void Save(string path)
        {
            File.WriteAllLines(path, values.Select(p => p.Key + (p.Value is int ? " int " : " float ") + ((System.IFormattable)p.Value).ToString(null, CultureInfo.InvariantCulture)));
        }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        public static int Range(int minInclusive, int maxExclusive) => random.Next(minInclusive, maxExclusive);
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            System.Console.WriteLine(message);
        }
    }

    public static class Application
    {
        /// <summary>
        /// This only sets Engine.quit for the host to read, whereas Unity's Quit shuts the player
        /// down.
        /// </summary>
        public static void Quit()
        {
            Engine.quit = true;
        }
    }
}
