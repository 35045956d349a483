// Stand-in for the Unity engine's services: Debug, Input, PlayerPrefs, SceneManager, AudioSource,
// Animator and the attributes that scripts put on their fields and classes.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogError(object message) => Console.Error.WriteLine(message);
    }

    public enum KeyCode { None, Escape }

    /// <summary>Reads what the engine's side sets: axes stay until changed, a press lasts one frame.</summary>
    public static class Input
    {
        public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        /// <summary>Button names, KeyCodes and mouse button numbers pressed this frame.</summary>
        public static readonly HashSet<object> down = new HashSet<object>();

        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out var v) ? v : 0;
        public static bool GetButtonDown(string buttonName) => down.Contains(buttonName);
        public static bool GetKeyDown(KeyCode key) => down.Contains(key);
        public static bool GetMouseButtonDown(int button) => down.Contains(button);
    }

    /// <summary>Saved values, kept in memory.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> saved = new Dictionary<string, object>();
        public static bool HasKey(string key) => saved.ContainsKey(key);
        public static int GetInt(string key) => saved.TryGetValue(key, out var v) ? (int)v : 0;
        public static void SetInt(string key, int value) => saved[key] = value;
        public static string GetString(string key) => saved.TryGetValue(key, out var v) ? (string)v : "";
        public static void SetString(string key, string value) => saved[key] = value;
        public static void DeleteAll() => saved.Clear();
    }

    public class AudioSource : Behaviour
    {
        float startedAt;
        public bool isPlaying { get; private set; }
        /// <summary>Seconds played since the last Play.</summary>
        public float time => isPlaying ? Time.time - startedAt : 0;

        public void Play()
        {
            isPlaying = true;
            startedAt = Time.time;
        }

        public void Stop() => isPlaying = false;
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.TryGetValue(name, out var v) && v;
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    public class TooltipAttribute : Attribute
    {
        public TooltipAttribute(string tooltip) { }
    }

    public class CreateAssetMenuAttribute : Attribute
    {
        public string fileName, menuName;
        public int order;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    /// <summary>There are no scene files: loading a scene makes its name the active one.</summary>
    public static class SceneManager
    {
        static Scene active;
        public static void LoadScene(string sceneName) => active = new Scene { name = sceneName };
        public static Scene GetActiveScene() => active;
    }
}
