/*
 * Stand-in for the Unity engine's runtime: time, saved prefs (kept in memory while the program
 * runs), input, scene loading, the log, and the frame loop that the host drives.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>The frame's time times the time scale.</summary>
        public static float deltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1;
    }

    /// <summary>Holds a coroutine for this many seconds of scaled time, so a time scale of 0 holds it.</summary>
    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public static class PlayerPrefs
    {
        internal static readonly SortedDictionary<string, int> saved = new SortedDictionary<string, int>();

        public static int GetInt(string key) => saved.TryGetValue(key, out int value) ? value : 0;

        public static void SetInt(string key, int value) => saved[key] = value;

        public static bool HasKey(string key) => saved.ContainsKey(key);

        public static void DeleteAll() => saved.Clear();
    }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; }

        public static void LoadLevel(string name) => SceneManagement.SceneManager.LoadScene(name);

        /// <summary>Stops the host's loop; the process itself goes on.</summary>
        public static void Quit() => Engine.quit = true;
    }

    public enum KeyCode
    {
        Escape
    }

    /// <summary>Each is true for the one frame in which the host presses it.</summary>
    public static class Input
    {
        internal static bool mouse;
        internal static KeyCode? key;

        public static bool GetKeyDown(KeyCode k) => key == k;

        public static bool GetMouseButton(int button) => button == 0 && mouse;

        public static bool GetMouseButtonDown(int button) => button == 0 && mouse;
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.output.WriteLine(message);
    }

    /// <summary>The engine's frame loop over the loaded scene's objects, as the host drives it.</summary>
    internal static class Engine
    {
        internal static readonly List<GameObject> Objects = new List<GameObject>();
        internal static readonly List<Coroutine> Coroutines = new List<Coroutine>();
        internal static TextWriter output = System.Console.Out;
        internal static System.Action<string> build;
        internal static string pending;
        internal static bool quit;

        /// <summary>Starts afresh at the scene, which the builder makes, as it will each scene loaded later.</summary>
        internal static void Start(string scene, System.Action<string> builder, TextWriter writer)
        {
            Objects.Clear();
            Coroutines.Clear();
            PlayerPrefs.DeleteAll();
            Time.timeScale = 1;
            AudioListener.volume = 1;
            quit = false;
            pending = null;
            build = builder;
            output = writer;
            Load(scene);
        }

        /// <summary>What DontDestroyOnLoad kept stays; everything else goes, with its coroutines.</summary>
        static void Load(string scene)
        {
            foreach (GameObject go in Objects.ToArray())
                if (!go.kept) Object.Destroy(go);
            Application.loadedLevelName = scene;
            build(scene);
        }

        internal static void Frame(float seconds, bool mouse = false, KeyCode? key = null)
        {
            Input.mouse = mouse;
            Input.key = key;
            Time.deltaTime = seconds * Time.timeScale;
            List<MonoBehaviour> scripts = Scripts().ToList();
            foreach (MonoBehaviour script in scripts)
            {
                if (Running(script) && !script.started)
                {
                    script.started = true;
                    Send(script, "Start", null);
                }
            }
            foreach (MonoBehaviour script in scripts)
                if (Running(script) && script.started) Send(script, "Update", null);
            foreach (Coroutine c in Coroutines.ToArray())
            {
                if (!c.owner || !c.owner.gameObject.activeSelf) Coroutines.Remove(c);
                else if ((c.wait -= Time.deltaTime) <= 0.0001f && !c.Advance()) Coroutines.Remove(c);
            }
            foreach (GameObject go in Objects.Where(go => go.activeSelf))
            {
                if (go.GetComponent<Rigidbody2D>() is Rigidbody2D body)
                {
                    Vector3 p = go.transform.position;
                    go.transform.position = new Vector3(p.x + body.velocity.x * Time.deltaTime, p.y + body.velocity.y * Time.deltaTime, p.z);
                }
            }
            Input.mouse = false;
            Input.key = null;
            if (pending != null)
            {
                string scene = pending;
                pending = null;
                Load(scene);
            }
        }

        internal static IEnumerable<MonoBehaviour> Scripts() => Objects.SelectMany(go => go.components.OfType<MonoBehaviour>());

        static bool Running(MonoBehaviour script) => script && script.enabled && script.gameObject.activeSelf;

        /// <summary>Calls the method by name, private ones included; an error is logged and the frame goes on.</summary>
        internal static void Send(MonoBehaviour script, string methodName, object value)
        {
            MethodInfo method = script.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            try
            {
                method?.Invoke(script, method.GetParameters().Length == 0 ? null : new[] { value });
            }
            catch (TargetInvocationException e)
            {
                Debug.Log($"error in {script.GetType().Name}.{methodName}: {e.InnerException.Message}");
            }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>The scene replaces the current one at the end of the frame.</summary>
        public static void LoadScene(string sceneName) => Engine.pending = sceneName;
    }
}
