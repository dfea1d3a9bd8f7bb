// Stand-in of the Unity engine (not Unity's code): time, input, levels, the log, and Host, the
// host's own calls (frames, keys, clicks, typing, what is drawn, stream progress, a clean scene).
// See README.md.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Host
    {
        public sealed class Control
        {
            public string kind, text;
            public Rect rect;
        }

        internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>();
        internal static string clicked;
        internal static readonly Dictionary<int, string> typed = new Dictionary<int, string>();

        // The controls drawn in the last frame, in order.
        public static readonly List<Control> Drawn = new List<Control>();
        // Every level asked for by Application.LoadLevel, a name or an index.
        public static readonly List<object> Loaded = new List<object>();
        // The streaming progress of levels, by name or index; a level not here is at 1.
        public static readonly Dictionary<object, float> Progress = new Dictionary<object, float>();

        public static void Reset()
        {
            foreach (var go in GameObject.scene.ToArray()) Object.Destroy(go);
            Coroutine.running.Clear();
            Time.now = Time.deltaTime = Time.frameCount = 0;
            held.Clear(); down.Clear(); typed.Clear(); clicked = null;
            Drawn.Clear(); Loaded.Clear(); Progress.Clear();
            Network.peerType = NetworkPeerType.Disconnected;
            Physics.gravity = new Vector3(0, -9.81f, 0);
        }

        // The player presses (true) or lets go of (false) a key, from the next frame on.
        public static void Key(KeyCode key, bool pressed)
        {
            if (pressed && held.Add(key)) down.Add(key);
            if (!pressed) held.Remove(key);
        }

        // The player clicks the button with this text in the next frame.
        public static void Click(string text) => clicked = text;

        // The player types text into the field drawn index-th (from 0) in the next frame.
        public static void Type(int field, string text) => typed[field] = text;

        public static void Frame(float deltaTime = 0.02f)
        {
            Time.frameCount++;
            Time.deltaTime = deltaTime;
            Time.now += deltaTime;
            Send("Start", b => !b.started && (b.started = true));
            Send("Update", b => true);
            Coroutine.RunDue();
            Send("OnPreCull", b => b.camera != null);
            Drawn.Clear();
            Send("OnGUI", b => true);
            down.Clear(); typed.Clear(); clicked = null;
        }

        public static void Run(float seconds, float deltaTime = 0.02f)
        {
            for (float t = 0; t < seconds - 1e-4f; t += deltaTime) Frame(deltaTime);
        }

        static void Send(string message, Func<MonoBehaviour, bool> when)
        {
            var all = GameObject.scene.Where(g => g.live).SelectMany(g => g.components).OfType<MonoBehaviour>().ToArray();
            foreach (var b in all)
                if (b && b.gameObject.live && b.enabled && when(b)) b.Call(message, new object[0], false);
        }
    }

    public static class Time
    {
        internal static double now;
        public static float deltaTime { get; internal set; }
        public static float time => (float) now;
        internal static int frameCount;
    }

    public enum KeyCode { Escape, F }

    public static class Input
    {
        public static bool GetKey(KeyCode key) => Host.held.Contains(key);
        public static bool GetKeyDown(KeyCode key) => Host.down.Contains(key);
    }

    public static class Screen
    {
        public static int width => 1024;
        public static int height => 768;
    }

    public static class Application
    {
        public static void LoadLevel(string name) => Load(name);
        public static void LoadLevel(int index) => Load(index);

        static void Load(object level)
        {
            Host.Loaded.Add(level);
            Debug.Log("LoadLevel " + level);
        }

        public static float GetStreamProgressForLevel(string name) => Host.Progress.TryGetValue(name, out var p) ? p : 1;
        public static float GetStreamProgressForLevel(int index) => Host.Progress.TryGetValue(index, out var p) ? p : 1;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogError(object message) => Console.Error.WriteLine(message);
    }
}
