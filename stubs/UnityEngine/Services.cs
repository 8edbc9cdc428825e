// Stand-in of the Unity engine's services: Application, Debug, Input, Screen, Physics, Network,
// PlayerPrefs (a plain file in GAME_SAVE_DIR), WWW (a real HTTP GET, sent to GAME_SERVER),
// Resources (blank placeholders) and SceneManager (the host's scene list).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public static class Application
    {
        public static NetworkReachability internetReachability => Environment.GetEnvironmentVariable("GAME_OFFLINE") == "1"
            ? NetworkReachability.NotReachable : NetworkReachability.ReachableViaLocalAreaNetwork;
        public static SystemLanguage systemLanguage => Environment.GetEnvironmentVariable("GAME_LANGUAGE") == "Korean" ? SystemLanguage.Korean : SystemLanguage.English;
        /// <summary>
        /// Always Android in this stub, unlike Unity, which reports the platform the game actually
        /// runs on.
        /// </summary>
        public static RuntimePlatform platform => RuntimePlatform.Android;
        public static bool isPlaying => true;
        public static int loadedLevel => Engine.sceneIndex;
        public static string loadedLevelName => Engine.Scenes.TryGetValue(Engine.sceneIndex, out var s) ? s.name : "";
        public static void OpenURL(string url) => Engine.Output("OpenURL: " + url);
        public static void Quit() => Engine.QuitRequested = true;
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.Output(message?.ToString() ?? "Null");
    }

    public static class Input
    {
        public static int touchCount => Engine.fingersHeld + (Engine.tap ? 1 : 0);
        public static Touch GetTouch(int index) => new Touch { phase = index < Engine.fingersHeld ? TouchPhase.Stationary : TouchPhase.Began, position = new Vector2(Engine.pointer.x, Engine.pointer.y) };
        public static bool GetKeyDown(KeyCode key) => key == KeyCode.Escape && Engine.escape;
        public static bool GetMouseButtonDown(int button) => button == 0 && Engine.tap;
        public static Vector3 mousePosition => Engine.pointer;
    }

    public static class Screen
    {
        public static int sleepTimeout { get; set; }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            // The ray carries no direction here, so the hit is whatever Engine.HitAt finds at its
            // origin, unlike Unity, which casts along the ray's direction.
            var c = Engine.HitAt(ray.origin);
            hitInfo = new RaycastHit { transform = c?.transform };
            return c != null;
        }
    }

    public struct NetworkPlayer
    {
        public string ipAddress => "127.0.0.1";
    }

    public static class Network
    {
        public static NetworkPlayer player => new NetworkPlayer();
    }

    /// <summary>Typed values in a plain file, one "key type value" a line; written on Save.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, (string type, string value)> values = new Dictionary<string, (string, string)>();
        static string File => Path.Combine(Environment.GetEnvironmentVariable("GAME_SAVE_DIR") ?? "save", "prefs.txt");

        static PlayerPrefs() => Reload();

        /// <summary>Reads the file again (a new launch).</summary>
        public static void Reload()
        {
            values.Clear();
            if (!System.IO.File.Exists(File)) return;
            foreach (var line in System.IO.File.ReadAllLines(File))
            {
                var p = line.Split(' ', 3);
                if (p.Length == 3) values[p[0]] = (p[1], p[2]);
            }
        }

        public static bool HasKey(string key) => values.ContainsKey(key);
        public static int GetInt(string key) => values.TryGetValue(key, out var v) && int.TryParse(v.value, out var i) ? i : 0;
        public static float GetFloat(string key) => values.TryGetValue(key, out var v) && float.TryParse(v.value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var f) ? f : 0f;
        public static string GetString(string key) => values.TryGetValue(key, out var v) ? v.value : "";
        public static void SetInt(string key, int value) => values[key] = ("int", value.ToString());
        public static void SetFloat(string key, float value) => values[key] = ("float", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
        /// <summary>
        /// Line breaks become spaces so that each entry fits one line of the file; Unity keeps the
        /// string as given.
        /// </summary>
        public static void SetString(string key, string value) => values[key] = ("string", (value ?? "").Replace("\n", " "));

        public static void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(File)));
            System.IO.File.WriteAllLines(File, values.Select(kv => kv.Key + " " + kv.Value.type + " " + kv.Value.value));
        }
    }

    /// <summary>A real HTTP GET. The scheme and host of the code's URL are replaced by GAME_SERVER.</summary>
    public class WWW : IDisposable
    {
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
        readonly Task<string> request;
        string failure;

        public WWW(string url)
        {
            var server = Environment.GetEnvironmentVariable("GAME_SERVER");
            if (string.IsNullOrEmpty(server)) { failure = "GAME_SERVER is not set"; return; }
            var u = new Uri(url);
            request = client.GetStringAsync(server.TrimEnd('/') + u.PathAndQuery);
        }

        internal void Wait()
        {
            try { request?.Wait(); }
            catch (AggregateException e) { failure = e.InnerException?.Message; }
        }

        public string text { get { Wait(); return failure == null ? request.Result : ""; } }

        /// <summary>Null, or why the request failed (no answer, or an HTTP error status).</summary>
        public string error { get { Wait(); return failure; } }

        /// <summary>Nothing native to release here: the client is shared.</summary>
        public void Dispose() { }

        public static string EscapeURL(string s) => System.Net.WebUtility.UrlEncode(s);
    }

    public static class Resources
    {
        internal static readonly Dictionary<string, GameObject> cache = new Dictionary<string, GameObject>();

        /// <summary>Missing art: a blank placeholder object named as asked.</summary>
        public static Object Load(string path)
        {
            if (!cache.TryGetValue(path, out var go)) cache[path] = go = Engine.Prefab(new GameObject(path));
            return go;
        }

        /// <summary>Missing art: a blank placeholder of the asked type, named as asked.</summary>
        public static T Load<T>(string path) where T : Object
        {
            // Never null here, since any path gives a fresh placeholder of T; Unity returns null
            // for a path with no asset.
            var o = (T)Activator.CreateInstance(typeof(T));
            o.name = path;
            return o;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>Takes effect at the end of the frame.</summary>
        public static void LoadScene(int sceneBuildIndex) => Engine.LoadScene(sceneBuildIndex);
    }
}
