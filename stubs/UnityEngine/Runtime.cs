// Stand-in for the engine's runtime services: Time, Screen, Input (set each frame by the host),
// Application, PlayerPrefs (kept in a plain text file), Debug and Resources.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        static float scaledTime;
        internal static bool inFixedStep;
        static float frameDelta;
        public static float time { get => scaledTime; internal set => scaledTime = value; }
        public static float deltaTime { get => inFixedStep ? fixedDeltaTime : frameDelta; internal set => frameDelta = value; }
        public static float fixedDeltaTime => Host.FixedStep;
        public static float timeScale = 1;
        public static int frameCount { get; internal set; }
        internal static void Reset() { scaledTime = 0; frameDelta = 0; timeScale = 1; frameCount = 0; }
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 1280 by 720 unless code assigns them, whereas Unity reports the real screen and
        /// doesn't let these be set.
        /// </summary>
        public static int width = 1280;
        public static int height = 720;
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public int fingerId;
        public Vector2 position;
        public Vector2 deltaPosition;
        public float deltaTime;
        public TouchPhase phase;
        public int tapCount;
    }

    public enum KeyCode { Escape, Home, Menu }

    public static class Input
    {
        static Touch[] current = new Touch[0];
        static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        public static Vector3 acceleration;

        public static int touchCount => current.Length;
        public static Touch[] touches => (Touch[])current.Clone();
        public static Touch GetTouch(int index) => current[index];
        public static bool GetKey(KeyCode key) => keys.Contains(key);

        // The host sets the fingers and keys of the next frame; they last for that frame.
        public static void SetTouches(params Touch[] t) => current = t ?? new Touch[0];
        public static void SetKey(KeyCode key) => keys.Add(key);
        internal static void EndFrame() { current = new Touch[0]; keys.Clear(); }
        internal static void Reset() { EndFrame(); acceleration = Vector3.zero; }
    }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; } = "";
        public static void LoadLevel(string name) => Host.RequestLevel(name);
        // As on the device, Quit ends the game: no frame runs after it.
        public static void Quit()
        {
            if (Host.Quitted) return;
            Host.Quitted = true;
            Host.Report("[quit]");
        }
        /// <summary>
        /// The address is only reported to the host; no browser opens, unlike Unity.
        /// </summary>
        public static void OpenURL(string url) => Host.Report("[url] " + url);
    }

    public static class Debug
    {
        public static void Log(object message) => Host.Report("[log] " + message);
    }

    public static class Resources
    {
        public static Object Load(string path) => Host.LoadResource(path);
    }

    // The values live in a plain text file, one "key<TAB>type<TAB>value" a line, so they last
    // between runs and a person can read and edit them. The setting PLAYERPREFS_FILE names the file.
    public static class PlayerPrefs
    {
        static string file;
        static Dictionary<string, (char type, string value)> values;

        public static string FilePath
        {
            get => file ?? (file = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "PlayerPrefs.txt");
            set { file = value; values = null; }
        }

        static Dictionary<string, (char, string)> Values
        {
            get
            {
                if (values != null) return values;
                values = new Dictionary<string, (char, string)>();
                if (File.Exists(FilePath))
                    foreach (var line in File.ReadAllLines(FilePath))
                    {
                        var parts = line.Split('\t');
                        if (parts.Length == 3 && parts[1].Length == 1) values[parts[0]] = (parts[1][0], parts[2]);
                    }
                return values;
            }
        }

        static void Set(string key, char type, string value)
        {
            if (Values.TryGetValue(key, out var old) && old == (type, value)) return;
            Values[key] = (type, value);
            // Every changed value rewrites the whole file at once, whereas Unity keeps changes in
            // memory until Save or quit.
            File.WriteAllLines(FilePath, Values.Select(kv => $"{kv.Key}\t{kv.Value.Item1}\t{kv.Value.Item2}"));
        }

        static string Get(string key, char type) => Values.TryGetValue(key, out var v) && v.Item1 == type ? v.Item2 : null;

        public static int GetInt(string key, int defaultValue = 0) =>
            int.TryParse(Get(key, 'i'), NumberStyles.Integer, CultureInfo.InvariantCulture, out var v) ? v : defaultValue;
        public static float GetFloat(string key, float defaultValue = 0) =>
            float.TryParse(Get(key, 'f'), NumberStyles.Float, CultureInfo.InvariantCulture, out var v) ? v : defaultValue;
        public static string GetString(string key, string defaultValue = "") => Get(key, 's') ?? defaultValue;
        public static void SetInt(string key, int value) => Set(key, 'i', value.ToString(CultureInfo.InvariantCulture));
        public static void SetFloat(string key, float value) => Set(key, 'f', value.ToString("R", CultureInfo.InvariantCulture));
        /// <summary>
        /// Tabs and line breaks become spaces so that a value stays on one line of the file, unlike
        /// Unity, which keeps the string as given.
        /// </summary>
        public static void SetString(string key, string value) => Set(key, 's', value.Replace('\t', ' ').Replace('\n', ' '));
    }
}
