// Stand-in for the Unity engine's player loop: Time, coroutines, and the engine's side that a scene
// file and the frame loop play (Engine, for the example and the tests).
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
        public static int frameCount { get; internal set; }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class Coroutine
    {
        internal static readonly List<Coroutine> running = new List<Coroutine>();
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        int frame;
        float resumeAt;

        internal bool Due => Time.frameCount > frame && Time.time >= resumeAt;

        // Runs up to the next yield: WaitForSeconds waits its time, anything else a frame.
        internal void Step()
        {
            running.Remove(this);
            if (!owner.gameObject.active || !routine.MoveNext()) return;
            frame = Time.frameCount;
            resumeAt = Time.time + (routine.Current is WaitForSeconds w ? w.seconds : 0);
            running.Add(this);
        }
    }

    /// <summary>
    /// The engine's side: builds a scene as a scene file would and runs its frames.
    /// </summary>
    public static class Engine
    {
        internal static readonly List<(Object obj, float at)> dueDestroys = new List<(Object, float)>();

        /// <summary>Adds a component whose serialized fields, given as name and value pairs, are set before Awake.</summary>
        public static T Add<T>(GameObject go, params object[] fields) where T : Component, new() =>
            go.AddComponent<T>(c => Set(c, fields));

        /// <summary>Sets serialized fields by name, as a scene file does.</summary>
        public static void Set(object target, params object[] fields)
        {
            for (int i = 0; i < fields.Length; i += 2)
            {
                var type = target.GetType();
                FieldInfo f = null;
                for (; f == null; type = type.BaseType)
                    f = type.GetField((string)fields[i], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                var value = fields[i + 1];
                f.SetValue(target, value is System.IConvertible && !f.FieldType.IsInstanceOfType(value) ? System.Convert.ChangeType(value, f.FieldType) : value);
            }
        }

        /// <summary>One frame: time advances by delta, Start runs once, then Update, coroutines and due Destroys.</summary>
        public static void Frame(float delta)
        {
            Time.frameCount++;
            Time.deltaTime = delta;
            Time.time += delta;
            foreach (var mb in Live().ToList())
                if (!mb.started && Running(mb))
                {
                    mb.started = true;
                    mb.Call("Start");
                }
            foreach (var mb in Live().ToList())
                if (mb.started && Running(mb)) mb.Call("Update");
            foreach (var c in Coroutine.running.Where(c => c.Due).ToList()) c.Step();
            foreach (var d in dueDestroys.Where(d => Time.time >= d.at).ToList())
            {
                dueDestroys.Remove(d);
                Object.Destroy(d.obj);
            }
            Input.down.Clear();
        }

        static IEnumerable<MonoBehaviour> Live() => GameObject.scene.SelectMany(g => g.components).OfType<MonoBehaviour>();

        static bool Running(MonoBehaviour mb) => mb.enabled && mb.gameObject.active && !mb.destroyed;

        /// <summary>Empties the scene and resets the clock, input, saved prefs and active scene.</summary>
        public static void Reset()
        {
            GameObject.scene.ToList().ForEach(g => g.Kill());
            Coroutine.running.Clear();
            dueDestroys.Clear();
            Time.time = Time.deltaTime = Time.frameCount = 0;
            Input.axes.Clear();
            Input.down.Clear();
            PlayerPrefs.DeleteAll();
            SceneManagement.SceneManager.LoadScene("");
        }
    }
}
