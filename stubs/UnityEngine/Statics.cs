// Stand-in for the Unity engine, not Unity itself: the engine's static services that the game's
// scripts call. Input is pressed and time is stepped by the host through Engine.
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 up { get { return new Vector3(0, 1, 0); } }
        public static Vector3 down { get { return new Vector3(0, -1, 0); } }
        public static Vector3 forward { get { return new Vector3(0, 0, 1); } }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator *(Vector3 a, float d)
        {
            return new Vector3(a.x * d, a.y * d, a.z * d);
        }
    }

    public enum KeyCode
    {
        None, Return, Delete, Q, E, W, A, S, D, U, I, O, J, K, L,
        UpArrow, DownArrow, RightArrow, LeftArrow, PageDown,
        Keypad1, Keypad2, Keypad3, Keypad4, Keypad5, Keypad6
    }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>(), keysDown = new HashSet<KeyCode>();
        internal static readonly HashSet<string> buttons = new HashSet<string>(), buttonsDown = new HashSet<string>();
        internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static float GetAxis(string axisName)
        {
            return axes.TryGetValue(axisName, out float value) ? value : 0f;
        }

        public static bool GetButton(string buttonName) { return buttons.Contains(buttonName); }
        public static bool GetButtonDown(string buttonName) { return buttonsDown.Contains(buttonName); }
        public static bool GetKey(KeyCode key) { return keys.Contains(key); }
        public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
    }

    public static class Physics
    {
        /// <summary>The only thing to hit is the ground, the plane y = 0.</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance)
        {
            float distance = direction.y == 0 ? -1 : -origin.y / direction.y;
            return distance >= 0 && distance <= maxDistance;
        }
    }

    public static class Mathf
    {
        public static float Clamp(float value, float min, float max)
        {
            return value < min ? min : value > max ? max : value;
        }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
    }

    public static class Debug
    {
        public static void Log(object message) { Engine.Write(message.ToString()); }
        public static void LogWarning(object message) { Engine.Write("warning: " + message); }
    }

    public static class Application
    {
        /// <summary>
        /// This only raises a flag for the host, and the stepped scene runs on, while a Unity
        /// player closes.
        /// </summary>
        public static void Quit() { Engine.quitAsked = true; }
    }

    public static class Cursor
    {
        public static bool visible { get; set; }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live only in memory for this process; Unity keeps them on disk between runs.
        /// </summary>
        internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key) { return values.TryGetValue(key, out object v) && v is int i ? i : 0; }
        public static float GetFloat(string key, float defaultValue = 0f) { return values.TryGetValue(key, out object v) && v is float f ? f : defaultValue; }
        public static void SetInt(string key, int value) { values[key] = value; }
        public static void SetFloat(string key, float value) { values[key] = value; }
        public static bool HasKey(string key) { return values.ContainsKey(key); }
        public static void DeleteAll() { values.Clear(); }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            Engine.pendingScene = sceneName;
        }

        public static Scene GetActiveScene()
        {
            return Engine.activeScene;
        }
    }
}
