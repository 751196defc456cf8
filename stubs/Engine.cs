// Stands in for the Unity player (UnityEngine): the loaded level's scene objects and scripts, the frame loop,
// input, physics ray casts, PlayerPrefs and Random. The start names which scripts sit in each level and drives the frames.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const float FrameTime = 0.02f;
        public static int Level;
        public static bool Quit;
        public static readonly Dictionary<string, GameObject> Objects = new Dictionary<string, GameObject>();
        static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
        static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
        static Action<int> buildLevel;
        internal static int nextLevel = -1;
        internal static GameObject pointer;

        // A new run of the player: the saved PlayerPrefs of prefsFile, then level 0, built by buildLevel.
        public static void Boot(Action<int> build, string prefsFile)
        {
            buildLevel = build;
            Quit = false;
            nextLevel = -1;
            Time.timeScale = 1;
            Time.frameCount = 0;
            PlayerPrefs.Open(prefsFile);
            LoadLevel(0);
        }

        // Every public field of a level's script gets the scene object named after the field (or its component).
        static void LoadLevel(int level)
        {
            Level = level;
            Objects.Clear();
            scripts.Clear();
            started.Clear();
            Camera.main = new GameObject("Main Camera").GetComponent<Camera>();
            buildLevel(level);
            foreach (var script in scripts)
                foreach (var field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                {
                    var type = field.FieldType;
                    if (type == typeof(GameObject)) field.SetValue(script, Find(field.Name));
                    else if (typeof(Component).IsAssignableFrom(type)) field.SetValue(script, Find(field.Name).GetComponent(type));
                    else if (typeof(Object).IsAssignableFrom(type)) { var asset = (Object)Activator.CreateInstance(type); asset.name = field.Name; field.SetValue(script, asset); }
                }
            foreach (var script in scripts.ToArray()) Send(script, "Awake");
        }

        // The scene object of that name, made hidden when the level has none yet.
        public static GameObject Find(string name)
        {
            if (!Objects.TryGetValue(name, out var found)) Objects[name] = found = new GameObject(name);
            return found;
        }

        // Puts a script on the scene object objectName, or on a shown object of its own.
        public static void Add(Type script, string objectName = null)
        {
            var host = Find(objectName ?? script.Name);
            if (objectName == null) host.SetActive(true);
            scripts.Add((MonoBehaviour)host.AddComponent(script));
        }

        public static IEnumerable<T> All<T>() where T : Component => Objects.Values.SelectMany(o => o.components.OfType<T>()).ToList();

        // One frame; with clicked, the mouse button is released over that object in it.
        public static void Frame(GameObject clicked = null)
        {
            pointer = clicked;
            Time.frameCount++;
            Time.deltaTime = FrameTime * Time.timeScale;
            foreach (var script in scripts.ToArray())
                if (Running(script) && started.Add(script)) Send(script, "Start");
            foreach (var script in scripts.ToArray()) if (Running(script)) Send(script, "Update");
            foreach (var script in scripts.ToArray()) if (Running(script)) Send(script, "LateUpdate");
            pointer = null;
            if (nextLevel >= 0) { int level = nextLevel; nextLevel = -1; LoadLevel(level); }
        }

        public static void Send(MonoBehaviour script, string message, params object[] args)
        {
            var method = script.GetType().GetMethod(message, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            try { method?.Invoke(script, args.Length == 0 ? null : args); }
            catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Throw(e.InnerException); }
        }

        static bool Running(MonoBehaviour script) => script.enabled && script.gameObject.activeSelf;
    }

    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime;
        public static int frameCount;
    }

    public static class Input
    {
        public static Vector3 mousePosition;
        public static bool GetMouseButtonUp(int button) => button == 0 && Engine.pointer != null;
    }

    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hit)
        {
            hit = new RaycastHit { collider = Engine.pointer?.GetComponent<Collider>() };
            return Engine.pointer != null;
        }
    }

    public static class Application
    {
        public static bool isEditor => false;
        public static void LoadLevel(int level) => Engine.nextLevel = level;
        public static void Quit() => Engine.Quit = true;
    }

    // Kept in a text file, one "KEY VALUE" a line, written on every change.
    public static class PlayerPrefs
    {
        static string file;
        static Dictionary<string, int> ints = new Dictionary<string, int>();

        internal static void Open(string path)
        {
            file = path;
            ints = File.Exists(path)
                ? File.ReadAllLines(path).Select(l => l.Split(' ')).ToDictionary(p => p[0], p => int.Parse(p[1]))
                : new Dictionary<string, int>();
        }

        public static int GetInt(string key) => ints.TryGetValue(key, out int value) ? value : 0;

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
            File.WriteAllLines(file, ints.Select(p => p.Key + " " + p.Value));
        }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        public static int Range(int min, int max) => random.Next(min, max);
    }
}
