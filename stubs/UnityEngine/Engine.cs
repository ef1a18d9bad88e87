// Stand-in for the Unity engine, not Unity itself: the host's part. It holds the scene's objects,
// steps frames (Awake, Start, Update, Invoke and coroutines on game time), loads scenes that the
// host builds in code, presses input and sets Inspector values.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>The scenes in build order: a scene's build index is its place here.</summary>
        public static string[] buildList = new string[0];
        public static bool quitAsked;
        public static readonly List<string> log = new List<string>();
        public static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> toAwake = new List<MonoBehaviour>();
        internal static string pendingScene;
        internal static Scene activeScene;
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly List<(MonoBehaviour owner, float at, Action action)> later = new List<(MonoBehaviour, float, Action)>();

        /// <summary>Code that builds what the named scene holds, run each time it loads.</summary>
        public static void Register(string sceneName, Action build)
        {
            scenes[sceneName] = build;
        }

        /// <summary>Loads a scene now: every object not kept by DontDestroyOnLoad goes.</summary>
        public static void Load(string sceneName)
        {
            foreach (GameObject o in objects.ToArray())
            {
                if (!o.transform.root.gameObject.keep) Destroy(o);
            }
            activeScene = new Scene { name = sceneName, buildIndex = Array.IndexOf(buildList, sceneName) };
            if (scenes.TryGetValue(sceneName, out Action build)) build();
        }

        public static void Step(float deltaTime = 0.02f)
        {
            // Awake runs here, at the first Step after the component is added and its object is
            // active in the hierarchy; Unity calls it as soon as an active object gets the
            // component or its scene loads.
            foreach (MonoBehaviour b in toAwake.ToArray())
            {
                if (!b.gameObject.activeInHierarchy) continue;
                toAwake.Remove(b);
                b.awoken = true;
                Call(b, "Awake", null);
            }
            foreach (MonoBehaviour b in Running())
            {
                if (b.awoken && !b.started && b.enabled)
                {
                    b.started = true;
                    Call(b, "Start", null);
                }
            }
            Time.time += deltaTime;
            Time.deltaTime = deltaTime;
            foreach (MonoBehaviour b in Running())
            {
                if (b.started && b.enabled && !b.gameObject.destroyed) Call(b, "Update", null);
            }
            // Invoked methods and coroutine steps run after every Update of the Step and skip only
            // destroyed owners; Unity also stops coroutines when their object is deactivated.
            foreach (var due in later.FindAll(l => l.at <= Time.time))
            {
                later.Remove(due);
                if (!due.owner.gameObject.destroyed) due.action();
            }
            Input.keysDown.Clear();
            Input.buttonsDown.Clear();
            if (pendingScene != null)
            {
                string sceneName = pendingScene;
                pendingScene = null;
                Load(sceneName);
            }
        }

        public static void Run(float seconds, float deltaTime = 0.02f)
        {
            float end = Time.time + seconds - deltaTime / 2;
            while (Time.time < end) Step(deltaTime);
        }

        public static void Press(KeyCode key) { Input.keys.Add(key); Input.keysDown.Add(key); }
        public static void Press(string button) { Input.buttons.Add(button); Input.buttonsDown.Add(button); }
        public static void Release(KeyCode key) { Input.keys.Remove(key); }
        public static void Release(string button) { Input.buttons.Remove(button); }
        public static void SetAxis(string axis, float value) { Input.axes[axis] = value; }

        /// <summary>Sets a field as the Inspector does, private serialized ones too.</summary>
        public static void Set(object target, string field, object value)
        {
            FieldInfo f = target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            f.SetValue(target, f.FieldType.IsEnum ? Enum.ToObject(f.FieldType, value) : value);
        }

        /// <summary>Empties the scene, the save, input, time and the log.</summary>
        public static void Reset()
        {
            objects.Clear();
            toAwake.Clear();
            later.Clear();
            scenes.Clear();
            log.Clear();
            PlayerPrefs.DeleteAll();
            Input.keys.Clear();
            Input.buttons.Clear();
            Input.axes.Clear();
            buildList = new string[0];
            pendingScene = null;
            quitAsked = false;
            Time.time = 0;
        }

        internal static void Destroy(GameObject target)
        {
            foreach (GameObject o in objects.ToArray())
            {
                for (Transform t = o.transform; t != null; t = t.parent)
                {
                    if (t == target.transform)
                    {
                        o.destroyed = true;
                        objects.Remove(o);
                        toAwake.RemoveAll(b => b.gameObject == o);
                    }
                }
            }
        }

        internal static void Later(MonoBehaviour owner, float at, Action action)
        {
            later.Add((owner, at, action));
        }

        internal static void Resume(MonoBehaviour owner, IEnumerator routine)
        {
            if (!routine.MoveNext()) return;
            float wait = routine.Current is WaitForSeconds w ? w.seconds : 0f;
            Later(owner, Time.time + wait, () => Resume(owner, routine));
        }

        /// <summary>Calls a method by name, public or not, with the argument if it takes one.</summary>
        internal static object Call(object target, string methodName, object arg)
        {
            MethodInfo m = target.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m == null) return null;
            object[] args = m.GetParameters().Length == 1 ? new[] { arg } : null;
            return m.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
        }

        internal static void Write(string line)
        {
            log.Add(line);
            Console.WriteLine(line);
        }

        static List<MonoBehaviour> Running()
        {
            List<MonoBehaviour> running = new List<MonoBehaviour>();
            foreach (GameObject o in objects.FindAll(o => o.activeInHierarchy))
            {
                foreach (Component c in o.components)
                {
                    if (c is MonoBehaviour b) running.Add(b);
                }
            }
            return running;
        }
    }
}
