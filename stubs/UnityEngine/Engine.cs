// Stand-in of the Unity engine (not Unity itself): time, input, the application and its scenes,
// saved preferences, the screen and the handheld device.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
        public static float timeScale { get; set; } = 1f;
    }

    public enum KeyCode { None = 0, Escape = 27, Alpha0 = 48 }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    public static class Input
    {
        internal static HashSet<KeyCode> pendingKeys = new HashSet<KeyCode>(), keys = new HashSet<KeyCode>();
        internal static List<Touch> pendingTouches = new List<Touch>(), touches = new List<Touch>();
        internal static bool mouseHeld;

        public static Vector3 mousePosition { get; internal set; }
        public static int touchCount => touches.Count;
        public static Touch GetTouch(int index) => touches[index];
        public static bool GetKeyDown(KeyCode key) => keys.Contains(key);
        /// <summary>
        /// Only button 0, the left one, ever reads as held in this stub. Unity also reports the
        /// right and middle buttons.
        /// </summary>
        public static bool GetMouseButton(int button) => button == 0 && mouseHeld;

        internal static void BeginFrame()
        {
            keys = pendingKeys; pendingKeys = new HashSet<KeyCode>();
            touches = pendingTouches; pendingTouches = new List<Touch>();
        }

        internal static void Clear()
        {
            pendingKeys.Clear(); keys.Clear(); pendingTouches.Clear(); touches.Clear();
            mouseHeld = false; mousePosition = Vector3.zero;
        }
    }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; } = "";
        public static bool isPlaying => !Host.Quitted;
        public static int targetFrameRate { get; set; } = -1;
        public static string persistentDataPath { get; internal set; } = Path.Combine(Path.GetTempPath(), "unity-stand-in");

        public static void LoadLevel(string name) => Host.levelToLoad = name;

        public static AsyncOperation LoadLevelAsync(string name)
        {
            // As in Unity, every call queues a load of its own; they run one after another.
            var op = new AsyncOperation { scene = name };
            Host.loading.Add(op);
            return op;
        }

        public static void Quit() => Host.Quit();
    }

    public static class QualitySettings
    {
        /// <summary>
        /// Does nothing in this stub. Unity switches to the quality level at that index.
        /// </summary>
        public static void SetQualityLevel(int index) { }
    }

    public static class Screen
    {
        /// <summary>
        /// A fixed 1280 by 720 here. Unity reports the actual screen or window size.
        /// </summary>
        public static int width => 1280;
        public static int height => 720;
    }

    public enum FullScreenMovieControlMode { Full, Minimal, CancelOnInput, Hidden }

    public static class Handheld
    {
        public static int vibrations { get; internal set; }
        public static string lastMovie { get; internal set; }
        public static void Vibrate() => vibrations++;
        /// <summary>
        /// This stub plays nothing: it records the path and returns true at once. Unity plays the
        /// movie and pauses the game while it runs.
        /// </summary>
        public static bool PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode)
        {
            lastMovie = path;
            return true;
        }
    }

    /// <summary>Kept in a plain file, "type key value" a line, in Application.persistentDataPath.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, object> values;
        static string FilePath => Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");

        static Dictionary<string, object> Values
        {
            get
            {
                if (values != null) return values;
                values = new Dictionary<string, object>();
                if (File.Exists(FilePath))
                    foreach (var line in File.ReadAllLines(FilePath))
                    {
                        var parts = line.Split('\t');
                        string key = System.Uri.UnescapeDataString(parts[1]), raw = System.Uri.UnescapeDataString(parts[2]);
                        values[key] = parts[0] == "i" ? int.Parse(raw, CultureInfo.InvariantCulture)
                            : parts[0] == "f" ? float.Parse(raw, CultureInfo.InvariantCulture) : (object)raw;
                    }
                return values;
            }
        }

        internal static void Unload() => values = null;

        public static void SetInt(string key, int value) => Values[key] = value;
        public static void SetFloat(string key, float value) => Values[key] = value;
        public static void SetString(string key, string value) => Values[key] = value ?? "";
        public static int GetInt(string key) => Values.TryGetValue(key, out var v) && v is int i ? i : 0;
        public static float GetFloat(string key, float defaultValue = 0f) => Values.TryGetValue(key, out var v) && v is float f ? f : defaultValue;
        public static string GetString(string key) => Values.TryGetValue(key, out var v) && v is string s ? s : "";
        public static bool HasKey(string key) => Values.ContainsKey(key);
        public static void DeleteAll() => Values.Clear();

        public static void Save()
        {
            Directory.CreateDirectory(Application.persistentDataPath);
            File.WriteAllLines(FilePath, Values.Select(p =>
                (p.Value is int ? "i" : p.Value is float ? "f" : "s") + "\t" + System.Uri.EscapeDataString(p.Key) + "\t" +
                System.Uri.EscapeDataString(p.Value is float f ? f.ToString("R", CultureInfo.InvariantCulture) : System.Convert.ToString(p.Value, CultureInfo.InvariantCulture))));
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Application.LoadLevel(sceneName);
    }
}

namespace UnityEngine.EventSystems
{
    internal class EventSystem { }
}

namespace UnityEngine.AI
{
    internal class NavMeshAgent { }
}
