// Stand-in for the Unity engine's player loop and its static services (Time, Input, Random,
// PlayerPrefs, Application). The engine is not rebuilt: this plays frames for the scripts in src/.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public enum KeyCode { Escape }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public static class Time
    {
        public static float deltaTime => 1f / 60f;
    }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) => Engine.down.Contains(key);
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        /// <summary>The max is excluded, as in Unity's int Range.</summary>
        public static int Range(int min, int max) => random.Next(min, max);
    }

    /// <summary>Saved settings, kept in memory for the run.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> values = new Dictionary<string, int>();

        public static int GetInt(string key) => values.TryGetValue(key, out int value) ? value : 0;

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static void DeleteAll()
        {
            values.Clear();
        }
    }

    /// <summary>There are no scene files, store or browser here: each call writes what it was asked.</summary>
    public static class Application
    {
        public static void LoadLevel(string name) => System.Console.WriteLine("LoadLevel " + name);

        public static void Quit() => System.Console.WriteLine("Quit");

        public static void OpenURL(string url) => System.Console.WriteLine("OpenURL " + url);
    }

    /// <summary>The player loop: not Unity's API, it does the engine's part for the example and the tests.</summary>
    public static class Engine
    {
        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public double due;
            public int frame;
        }

        internal static readonly List<GameObject> scene = new List<GameObject>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly HashSet<Component> started = new HashSet<Component>();
        static readonly List<GameObject> destroyed = new List<GameObject>();
        static HashSet<KeyCode> pressed = new HashSet<KeyCode>();
        internal static HashSet<KeyCode> down = new HashSet<KeyCode>();
        static int frame;
        static double time;

        /// <summary>Plays frames of Time.deltaTime until that much game time has passed.</summary>
        public static void Run(float seconds)
        {
            double end = time + seconds;
            while (time < end - 1e-6)
                Frame();
        }

        public static void Reset()
        {
            scene.Clear();
            routines.Clear();
            started.Clear();
            destroyed.Clear();
            pressed.Clear();
            down.Clear();
            frame = 0;
            time = 0;
        }

        /// <summary>An object kept out of the scene, for Instantiate to copy.</summary>
        public static GameObject Prefab(string name) => new GameObject(name, false);

        /// <summary>GetKeyDown answers true for the key during the next frame.</summary>
        public static void Press(KeyCode key)
        {
            pressed.Add(key);
        }

        static void Frame()
        {
            frame++;
            time = frame * (double)Time.deltaTime;
            down = pressed;
            pressed = new HashSet<KeyCode>();
            var scripts = scene.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
            foreach (var script in scripts)
                if (script.enabled && script.gameObject.activeInHierarchy && started.Add(script))
                    Call(script, "Start");
            foreach (var script in scripts)
                if (script.enabled && script.gameObject.activeInHierarchy && started.Contains(script))
                    Call(script, "Update");
            foreach (var routine in routines.ToList())
                if (routine.frame < frame && time + 1e-5 >= routine.due)
                    Step(routine);
            foreach (var gameObject in destroyed)
                Remove(gameObject);
            destroyed.Clear();
            down.Clear();
        }

        /// <summary>Calls a parameterless method whatever its access; one that returns IEnumerator runs as a coroutine.</summary>
        internal static void Call(Component component, string method)
        {
            var info = component.GetType().GetMethod(method,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null);
            if (info == null)
                return;
            var result = info.Invoke(component, BindingFlags.DoNotWrapExceptions, null, null, null);
            if (result is IEnumerator body && component is MonoBehaviour owner)
                StartCoroutine(owner, body);
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            var routine = new Routine { owner = owner, body = body };
            routines.Add(routine);
            Step(routine);
        }

        static void Step(Routine routine)
        {
            if (!routine.body.MoveNext())
            {
                routines.Remove(routine);
                return;
            }
            routine.frame = frame;
            routine.due = time + (routine.body.Current is WaitForSeconds wait ? wait.seconds : 0);
        }

        internal static void Destroy(GameObject gameObject)
        {
            destroyed.Add(gameObject);
        }

        static void Remove(GameObject gameObject)
        {
            foreach (var child in gameObject.transform.children.ToList())
                Remove(child.gameObject);
            gameObject.transform.parent?.children.Remove(gameObject.transform);
            scene.Remove(gameObject);
            routines.RemoveAll(r => r.owner.gameObject == gameObject);
        }
    }
}
