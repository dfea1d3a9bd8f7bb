// Stand-in of the Unity engine (not Unity's code): the scene, components, messages and coroutines
// that src/ uses, written from its callers. See README.md.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        /// <summary>
        /// The object is destroyed at once here: it leaves the scene and its components are marked
        /// destroyed before the call returns. Unity instead delays destruction to the end of the
        /// current frame.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject go)
            {
                GameObject.scene.Remove(go);
                foreach (var c in go.components) c.destroyed = true;
            }
            else if (obj is Component c)
                c.gameObject.components.Remove(c);
            if (obj != null) obj.destroyed = true;
        }

        /// <summary>
        /// Does nothing in this stub. In Unity, it keeps the object when a new level loads.
        /// </summary>
        public static void DontDestroyOnLoad(Object obj) { }

        public static implicit operator bool(Object obj) => obj != null && !obj.destroyed;
    }

    public sealed class GameObject : Object
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        bool activeSelf = true;

        public string tag = "Untagged";
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = (Transform) AddComponent(typeof(Transform));
            scene.Add(this);
        }

        internal bool live => activeSelf && !destroyed;

        public bool active { get => activeSelf; set => SetActive(value); }

        public Rigidbody rigidbody => (Rigidbody) GetComponent(typeof(Rigidbody));
        public GUIText guiText => (GUIText) GetComponent(typeof(GUIText));

        public void SetActive(bool value)
        {
            activeSelf = value;
            if (value) foreach (var c in components.ToArray()) c.Awake();
        }

        public Component AddComponent(Type type)
        {
            foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponent(r.type) == null) AddComponent(r.type);
            var c = (Component) Activator.CreateInstance(type);
            foreach (var f in type.GetFields())
                if (f.FieldType == typeof(string) && f.GetValue(c) == null) f.SetValue(c, "");
            c.gameObject = this;
            components.Add(c);
            if (live) c.Awake();
            return c;
        }

        public T AddComponent<T>() where T : Component => (T) AddComponent(typeof(T));

        public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

        public void SendMessage(string methodName, object value = null)
        {
            bool received = false;
            foreach (var c in components.ToArray())
                received |= c.Call(methodName, value == null ? new object[0] : new[] { value }, false);
            if (!received) Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        /// <summary>
        /// Compares the whole name. Unity instead reads a name containing '/' as a path through the
        /// hierarchy.
        /// </summary>
        public static GameObject Find(string name) => scene.FirstOrDefault(g => g.live && g.name == name);

        /// <summary>
        /// A tag that is not defined gives an empty array here. Unity instead throws.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag) => scene.Where(g => g.live && g.tag == tag).ToArray();
    }

    public class Component : Object
    {
        bool awoken;

        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public Renderer renderer => (Renderer) GetComponent(typeof(Renderer));
        public AudioSource audio => (AudioSource) GetComponent(typeof(AudioSource));
        public GUIText guiText => (GUIText) GetComponent(typeof(GUIText));
        public Rigidbody rigidbody => (Rigidbody) GetComponent(typeof(Rigidbody));
        public NetworkView networkView => (NetworkView) GetComponent(typeof(NetworkView));
        public Camera camera => (Camera) GetComponent(typeof(Camera));

        public Component GetComponent(Type type) => gameObject.GetComponent(type);

        public void SendMessage(string methodName, object value = null) => gameObject.SendMessage(methodName, value);

        internal void Awake()
        {
            if (awoken) return;
            awoken = true;
            Call("Awake", new object[0], false);
        }

        // Calls this component's methods of that name that take these arguments (or none, unless
        // rpc); a method that returns IEnumerator runs as a coroutine. True when one was called.
        internal bool Call(string methodName, object[] args, bool rpc)
        {
            bool called = false;
            foreach (var m in GetType().GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
            {
                var ps = m.GetParameters();
                if (m.Name != methodName || (rpc && !m.IsDefined(typeof(RPCAttribute), true))) continue;
                object[] a;
                if (ps.Length == args.Length && ps.Zip(args, (p, v) => p.ParameterType.IsInstanceOfType(v)).All(ok => ok)) a = args;
                else if (ps.Length == 0 && !rpc) a = new object[0];
                else continue;
                called = true;
                var result = m.Invoke(this, a);
                if (result is IEnumerator routine) ((MonoBehaviour) this).StartCoroutine(routine);
            }
            return called;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine) => new Coroutine(this, routine);

        public Coroutine StartCoroutine_Auto(IEnumerator routine) => StartCoroutine(routine);

        public static void print(object message) => Debug.Log(message);
    }

    public sealed class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;

        /// <summary>
        /// Same as rotation here, since this stub has no parenting. In Unity, localRotation is
        /// relative to the parent transform.
        /// </summary>
        public Quaternion localRotation { get => rotation; set => rotation = value; }
        public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value.x, value.y, value.z); }
        public Vector3 localEulerAngles => localRotation.eulerAngles;
        public Vector3 forward { get => rotation * new Vector3(0, 0, 1); set => rotation = Quaternion.LookRotation(value); }

        public void Translate(Vector3 translation) => position = position + rotation * translation;
        public void Translate(float x, float y, float z) => Translate(new Vector3(x, y, z));
        public void Rotate(float x, float y, float z) => rotation = rotation * Quaternion.Euler(x, y, z);
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public readonly Type type;
        public RequireComponent(Type type) { this.type = type; }
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    // Runs to its first yield at once; then resumes once its wait is over (a frame, seconds of
    // Time.time, or a download), while its component lives.
    public sealed class Coroutine : YieldInstruction
    {
        internal static readonly List<Coroutine> running = new List<Coroutine>();
        readonly MonoBehaviour owner;
        readonly IEnumerator routine;
        int frame;
        double until;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            this.routine = routine;
            running.Add(this);
            Step();
        }

        void Step()
        {
            if (!routine.MoveNext()) { running.Remove(this); return; }
            frame = Time.frameCount;
            if (routine.Current is WaitForSeconds w) until = Time.now + w.seconds;
        }

        bool Due()
        {
            if (routine.Current is WaitForSeconds) return Time.now >= until - 1e-6;
            if (routine.Current is WWW www) return www.isDone;
            return Time.frameCount > frame;
        }

        internal static void RunDue()
        {
            foreach (var c in running.ToArray())
                if (!c.owner || !c.owner.gameObject.live) running.Remove(c);
                else if (c.Due()) c.Step();
        }
    }
}
