// Stand-in for the Unity engine: time, touch input, the screen, coroutines' yield values, level
// loading, logging, Resources and PlayerPrefs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>One frame: a fixed 1/60 s of real time.</summary>
        internal const double frame = 1.0 / 60;

        public static float timeScale = 1;

        public static float deltaTime => (float)(frame * timeScale);

        public static float time => (float)Host.clock;
    }

    public enum TouchPhase
    {
        Began,
        Moved,
        Stationary,
        Ended,
        Canceled
    }

    public struct Touch
    {
        public TouchPhase phase;

        public Vector2 position;
    }

    public static class Input
    {
        internal static Touch[] current = new Touch[0];

        public static Touch[] touches => (Touch[])current.Clone();

        public static int touchCount => current.Length;

        public static Touch GetTouch(int index) => current[index];
    }

    public static class Screen
    {
        public static int width { get; internal set; } = 1280;

        public static int height { get; internal set; } = 720;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public class Coroutine
    {
        internal MonoBehaviour owner;

        internal System.Collections.IEnumerator routine;

        /// <summary>Game time at which it resumes, in a later frame than the one that ran it last.</summary>
        internal double due;

        internal int frame;
    }

    public static class Application
    {
        /// <summary>Every scene object goes at the end of the frame, and the host's builder of that name builds the next scene.</summary>
        public static void LoadLevel(string name) => Host.nextLevel = name;

        public static void Quit() => Host.quit = true;
    }

    public static class Debug
    {
        public static void Log(object message) => Host.Log(message?.ToString());
    }

    public static class Resources
    {
        static readonly Dictionary<(string, Type), Object> blanks = new Dictionary<(string, Type), Object>();

        /// <summary>A prefab, which the host registers: a game object, or a blank one when none goes by that name.</summary>
        public static Object Load(string path) => Load(path, typeof(GameObject));

        /// <summary>The prefab registered under that name if it is of that type, else a blank placeholder of the type, named after the path.</summary>
        public static Object Load(string path, Type systemTypeInstance)
        {
            if (Host.prefabs.TryGetValue(path, out var prefab) && systemTypeInstance.IsInstanceOfType(prefab))
                return prefab;
            if (systemTypeInstance == typeof(GameObject))
                return Host.Prefab(path);
            if (!blanks.TryGetValue((path, systemTypeInstance), out var blank))
                blanks[(path, systemTypeInstance)] = blank = (Object)Activator.CreateInstance(systemTypeInstance);
            blank.name = path;
            return blank;
        }
    }

    /// <summary>Kept in the file PlayerPrefs.txt in the working folder: read at the first use, written by Save.</summary>
    public static class PlayerPrefs
    {
        internal const string file = "PlayerPrefs.txt";

        static Dictionary<string, object> keys;

        static bool changed;

        static Dictionary<string, object> Keys => keys ??= Read();

        static Dictionary<string, object> Read()
        {
            var read = new Dictionary<string, object>();
            if (File.Exists(file))
                foreach (var line in File.ReadAllLines(file))
                {
                    var part = line.Split('\t');
                    read[part[0]] = part[1] == "int" ? int.Parse(part[2], CultureInfo.InvariantCulture) : part[2];
                }
            return read;
        }

        static void Set(string key, object value)
        {
            if (!Equals(Keys.GetValueOrDefault(key), value))
                changed = true;
            Keys[key] = value;
        }

        public static bool HasKey(string key) => Keys.ContainsKey(key);

        public static int GetInt(string key) => Keys.GetValueOrDefault(key) is int value ? value : 0;

        public static void SetInt(string key, int value) => Set(key, value);

        public static void SetString(string key, string value) => Set(key, value);

        public static void DeleteKey(string key) => changed |= Keys.Remove(key);

        public static void DeleteAll()
        {
            Keys.Clear();
            changed = true;
        }

        public static void Save()
        {
            if (!changed)
                return;
            File.WriteAllLines(file, Keys.Select(k => k.Key + "\t" + (k.Value is int ? "int" : "string") + "\t"
                + Convert.ToString(k.Value, CultureInfo.InvariantCulture)));
            changed = false;
        }
    }
}
