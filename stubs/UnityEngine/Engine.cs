// A plain stand-in for the Unity engine, written from the scripts' calls (not Unity's code):
// the host's part (playing frames, input, 2D contact messages, the Inspector) and the static
// services the scripts call.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();
        static int frame;

        // The texts that GUI.Box drew in the last frame.
        public static readonly List<string> Shown = new List<string>();
        public static bool Quitting { get; internal set; }

        // A new run: no objects, no scene, no keys held, not quitting.
        public static void Reset()
        {
            SceneManager.LoadScene("");
            held.Clear(); pressed.Clear(); down.Clear(); Shown.Clear();
            Quitting = false;
            frame = 0;
        }

        // Plays frames of Time.deltaTime: Start before a script's first frame, then FixedUpdate,
        // Update, the coroutines that are due and OnGUI of every live script.
        public static void Step(int frames = 1)
        {
            for (int i = 0; i < frames && !Quitting; i++)
            {
                frame++;
                down.Clear(); down.UnionWith(pressed); pressed.Clear();
                var scripts = objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
                foreach (var script in scripts.Where(s => !s.started))
                {
                    script.started = true;
                    Call(script, "Start");
                }
                foreach (var script in scripts) Call(script, "FixedUpdate");
                foreach (var script in scripts) Call(script, "Update");
                foreach (var script in scripts)
                {
                    var due = script.routines.FindAll(r => r.dueFrame <= frame);
                    script.routines.RemoveAll(r => r.dueFrame <= frame);
                    foreach (var (routine, _) in due)
                        if (!script.destroyed) Resume(script, routine);
                }
                Shown.Clear();
                foreach (var script in scripts) Call(script, "OnGUI");
            }
        }

        internal static void Resume(MonoBehaviour script, IEnumerator routine)
        {
            if (!routine.MoveNext()) return;
            var wait = routine.Current is WaitForSeconds w ? w.seconds : 0f;
            script.routines.Add((routine, frame + (int)System.Math.Ceiling(wait / Time.deltaTime - 0.001)));
        }

        public static void Press(KeyCode key) { held.Add(key); pressed.Add(key); }
        public static void Release(KeyCode key) => held.Remove(key);

        // Delivers a 2D contact message to the scripts of both objects, each about the other.
        public static void Send(string message, GameObject a, GameObject b)
        {
            object About(GameObject other) => message.Contains("Trigger")
                ? other.GetComponent<Collider2D>() ?? other.AddComponent<Collider2D>()
                : new Collision2D(other);
            var aboutA = About(a);
            var aboutB = About(b);
            foreach (var script in a.components.OfType<MonoBehaviour>().ToList()) Call(script, message, aboutB);
            foreach (var script in b.components.OfType<MonoBehaviour>().ToList()) Call(script, message, aboutA);
        }

        // Sets a field as the Inspector does, private [SerializeField] ones too.
        public static void Set(Object target, string field, object value) =>
            target.GetType().GetField(field, Members).SetValue(target, value);

        static void Call(MonoBehaviour script, string method, params object[] args)
        {
            if (!script.destroyed)
                script.GetType().GetMethod(method, Members)?.Invoke(script, BindingFlags.DoNotWrapExceptions, null, args, null);
        }
    }

    public static class Time
    {
        public static float deltaTime => 0.02f;
    }

    public enum KeyCode { A, D, Space, Escape }

    public static class Input
    {
        public static bool GetKey(KeyCode key) => Engine.held.Contains(key);
        public static bool GetKeyDown(KeyCode key) => Engine.down.Contains(key);
    }

    public static class Debug
    {
        public static void Log(object message) => System.Console.WriteLine(message);
    }

    public static class GUI
    {
        public static void Box(Rect position, string text) => Engine.Shown.Add(text);
    }

    public static class Application
    {
        public static void Quit() => Engine.Quitting = true;
    }
}
