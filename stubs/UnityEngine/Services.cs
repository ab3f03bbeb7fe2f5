// Stand-in for Unity's static services: Application, Resources, PlayerPrefs, Debug, Gizmos, Screen, Time
// and Input. What the host sets (screen size, keys, touches) is read back from here.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Application
    {
        public static void LoadLevel(int index) { Engine.RequestScene(index, index.ToString()); }

        public static void LoadLevel(string name) { Engine.RequestScene(Engine.sceneNames.IndexOf(name), name); }
    }

    public static class Resources
    {
        public static Object Load(string path)
        {
            Object asset;
            return Engine.assets.TryGetValue(path, out asset) ? asset : null;
        }

        public static Object Load(string path, Type systemTypeInstance)
        {
            Object asset = Load(path);
            return systemTypeInstance.IsInstanceOfType(asset) ? asset : null;
        }
    }

    /// <summary>Strings kept in memory and in playerprefs.txt in the working folder, read at first use.</summary>
    public static class PlayerPrefs
    {
        private const string FileName = "playerprefs.txt";
        private static Dictionary<string, string> values;

        private static Dictionary<string, string> Values
        {
            get
            {
                if (values == null)
                {
                    values = new Dictionary<string, string>();
                    if (File.Exists(FileName))
                        foreach (string line in File.ReadAllLines(FileName))
                            if (line.Contains('=')) values[line.Substring(0, line.IndexOf('='))] = line.Substring(line.IndexOf('=') + 1);
                }
                return values;
            }
        }

        internal static void Forget() { values = null; }

        public static bool HasKey(string key) { return Values.ContainsKey(key); }

        public static string GetString(string key)
        {
            string value;
            return Values.TryGetValue(key, out value) ? value : "";
        }

        public static void SetString(string key, string value)
        {
            if (GetString(key) == value && HasKey(key)) return;
            Values[key] = value;
            Save();
        }

        public static void DeleteKey(string key)
        {
            if (Values.Remove(key)) Save();
        }

        /// <summary>
        /// Each change is written to the file at once, while Unity keeps changes in memory until
        /// PlayerPrefs.Save or quit.
        /// </summary>
        private static void Save()
        {
            File.WriteAllLines(FileName, Values.Select(pair => pair.Key + "=" + pair.Value));
        }
    }

    public static class Debug
    {
        /// <summary>
        /// A null message throws here, where Unity logs the word Null.
        /// </summary>
        public static void Log(object message) { Engine.log(message.ToString()); }

        public static void LogError(object message) { Engine.log("Error: " + message); }

        /// <summary>
        /// Draws nothing, while Unity shows the ray in the Scene view.
        /// </summary>
        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
    }

    public static class Gizmos
    {
        public static void DrawLine(Vector3 from, Vector3 to) { }
    }

    public static class Screen
    {
        /// <summary>
        /// Settable here; in Unity width and height can only be read.
        /// </summary>
        public static int width { get; set; }
        public static int height { get; set; }
    }

    public static class Time
    {
        public static float timeScale = 1;

        /// <summary>Each frame lasts 1/60 s of game time, scaled by timeScale.</summary>
        public static float deltaTime { get { return timeScale / 60f; } }
        public static float time { get; internal set; }
        public static int frameCount { get; internal set; }
    }

    public enum KeyCode { None, Space, LeftArrow, RightArrow, LeftControl }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        /// <summary>Pixels from the bottom-left of the screen.</summary>
        public Vector2 position;
        public TouchPhase phase;
    }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), heldBefore = new HashSet<KeyCode>();
        internal static Touch[] current = new Touch[0];

        public static bool GetKey(KeyCode key) { return held.Contains(key); }

        public static bool GetKeyDown(KeyCode key) { return held.Contains(key) && !heldBefore.Contains(key); }

        public static bool GetKeyUp(KeyCode key) { return !held.Contains(key) && heldBefore.Contains(key); }

        public static int touchCount { get { return current.Length; } }

        public static Touch[] touches { get { return (Touch[])current.Clone(); } }
    }
}
