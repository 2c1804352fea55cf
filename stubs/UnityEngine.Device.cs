// Stand-in for the Unity engine's device and player services (UnityEngine): Time, Input, Screen,
// Application, PlayerPrefs, WWW and the enums src/ names. The host (example/) sets the device:
// its input, screen, platform, network, language and where PlayerPrefs are kept.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public enum KeyCode { None, Escape, Home, Menu }
    public enum RuntimePlatform { LinuxPlayer, IPhonePlayer, Android, WP8Player }
    public enum NetworkReachability { NotReachable, ReachableViaLocalAreaNetwork }
    public enum SystemLanguage { English, Spanish }
    public enum ThreadPriority { Low, Normal }
    public enum TouchPhase { Began, Moved }
    public enum ScreenOrientation { Portrait, LandscapeLeft }

    public static class Time
    {
        /// <summary>One frame is one fixed step, scaled by timeScale.</summary>
        public static float fixedDeltaTime => 0.02f;
        public static float timeScale = 1f;
        public static float deltaTime => fixedDeltaTime * timeScale;
        public static float unscaledDeltaTime => fixedDeltaTime;
        public static float time { get; internal set; }
    }

    public struct Touch
    {
        public Vector2 position { get; set; }
        public TouchPhase phase { get; set; }
    }

    public static class Input
    {
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        static bool mouseDown, mouseHeld;

        public static Vector3 mousePosition { get; private set; }
        public static Vector3 acceleration { get; set; }
        public static Touch[] touches { get; set; } = new Touch[0];
        public static int touchCount => touches.Length;

        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float v) ? v : 0f;
        /// <summary>
        /// Any button other than 0 reads as not held in this stub, whereas Unity also reports
        /// buttons 1 and 2.
        /// </summary>
        public static bool GetMouseButton(int button) => button == 0 && mouseHeld;
        /// <summary>
        /// This stays true for as long as the host leaves it set, unlike Unity, where it is true
        /// only in the one frame the button went down.
        /// </summary>
        public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;
        public static Touch GetTouch(int index) => touches[index];
        public static bool GetKey(KeyCode key) => keys.Contains(key);

        // The host's calls: what the player holds during the next frames.
        public static void SetAxis(string axisName, float value) => axes[axisName] = value;
        public static void SetKey(KeyCode key, bool held) { if (held) keys.Add(key); else keys.Remove(key); }
        public static void SetMouseButton(bool held, bool down, Vector3 position) { mouseHeld = held; mouseDown = down; mousePosition = position; }
    }

    public static class Screen
    {
        /// <summary>
        /// The host can set the width and height here. In Unity they are read-only.
        /// </summary>
        public static int width { get; set; } = 1920;
        public static int height { get; set; } = 1080;
        public static ScreenOrientation orientation { get; set; }
    }

    public static class Application
    {
        /// <summary>
        /// The host can set the platform and network reachability here. Unity's Application makes
        /// both read-only.
        /// </summary>
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.LinuxPlayer;
        public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;
        public static SystemLanguage systemLanguage { get; set; } =
            (Environment.GetEnvironmentVariable("LANG") ?? "").StartsWith("es") ? SystemLanguage.Spanish : SystemLanguage.English;
        public static ThreadPriority backgroundLoadingPriority { get; set; }
        public static string loadedLevelName { get; internal set; }
        public static bool isQuitting { get; private set; }

        /// <summary>Sends OnApplicationQuit to the scene, saves PlayerPrefs, and ends the host's loop.</summary>
        public static void Quit()
        {
            if (isQuitting) return;
            isQuitting = true;
            foreach (Component c in Engine.Scene.SelectMany(g => g.components).ToList()) Engine.Call(c, "OnApplicationQuit");
            PlayerPrefs.Save();
            Console.WriteLine("Application quit");
        }

        /// <summary>
        /// This only prints the address. Unity hands it to the system to open.
        /// </summary>
        public static void OpenURL(string url) => Console.WriteLine("OpenURL: " + url);
    }

    /// <summary>Saved as one "type key value" line each, in the file the host names.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        static string file;
        static bool changed;

        public static int GetInt(string key) => values.TryGetValue(key, out object v) && v is int i ? i : 0;
        public static float GetFloat(string key) => values.TryGetValue(key, out object v) && v is float f ? f : 0f;
        public static string GetString(string key) => values.TryGetValue(key, out object v) && v is string s ? s : "";
        public static void SetInt(string key, int value) { values[key] = value; changed = true; }
        public static void SetFloat(string key, float value) { values[key] = value; changed = true; }
        public static void SetString(string key, string value) { values[key] = value; changed = true; }
        internal static object Value(string key) => values.TryGetValue(key, out object v) ? v : null;

        public static void Save()
        {
            if (file == null || !changed) return;
            File.WriteAllText(file, string.Concat(values.Select(kv => (kv.Value is int ? "int " : kv.Value is float ? "float " : "string ")
                + kv.Key + " " + Convert.ToString(kv.Value, CultureInfo.InvariantCulture) + "\n")));
            changed = false;
        }

        /// <summary>The host's call: where the prefs live, read back from an earlier run.</summary>
        public static void Open(string path)
        {
            file = path;
            if (!File.Exists(path)) return;
            foreach (string[] p in File.ReadAllLines(path).Select(l => l.Split(' ', 3)).Where(p => p.Length == 3))
                values[p[1]] = p[0] == "int" ? int.Parse(p[2]) : p[0] == "float" ? float.Parse(p[2], CultureInfo.InvariantCulture) : p[2];
        }
    }

    /// <summary>No network reaches here, so every fetch fails with an error.</summary>
    public class WWW
    {
        public string error { get; }
        public WWW(string url) { error = "Cannot fetch " + url + ": no network"; }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
}
