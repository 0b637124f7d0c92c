// Stand-in for the Unity engine (UnityEngine.dll), which can't be had here: objects, the
// GameObject/Component hierarchy, Instantiate and Destroy, and the frame loop (Engine.Step).
// Only what the JOJO mod and the game stand-in call; written from their calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Imitates UnityEngine's object model for tests: every Object joins a shared list, a
    /// GameObject keeps its Transform first in its component list, Instantiate deep-copies whole
    /// hierarchies through Cloner, and each Engine.Step plays one frame of Start, Update, physics,
    /// coroutines and due destroys.
    /// </summary>
    public enum HideFlags { None = 0, HideInHierarchy = 1, HideInInspector = 2, DontSaveInEditor = 4, NotEditable = 8, DontSaveInBuild = 16, DontUnloadUnusedAsset = 32, DontSave = 52, HideAndDontSave = 61 }

    public class Object
    {
        internal static readonly List<Object> all = new List<Object>();
        [NonSerialized] internal bool destroyed;
        [NonSerialized] string objectName = "";
        [NonSerialized] HideFlags flags;

        public Object() { all.Add(this); }

        public virtual string name { get => objectName; set => objectName = value; }
        public virtual HideFlags hideFlags { get => flags; set => flags = value; }

        public static implicit operator bool(Object o) => !(o is null) && !o.destroyed;
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = !a, bNull = !b;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => other is Object o ? this == o : other == null && !this;
        public override int GetHashCode() => base.GetHashCode();
        public override string ToString() => $"{name} ({GetType().FullName})";

        public static T Instantiate<T>(T original) where T : Object => (T)Cloner.Clone(original, null);
        public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object
            => (T)Cloner.Clone(original, copy => copy.transform.SetParent(parent, worldPositionStays));
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
            => Instantiate(original, position, rotation, null);
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object
            => (T)Cloner.Clone(original, copy =>
            {
                copy.transform.SetParent(parent, false);
                copy.transform.position = position;
                copy.transform.rotation = rotation;
            });

        /// <summary>Destroys the object at the end of the frame, or <paramref name="t"/> seconds later.</summary>
        public static void Destroy(Object obj, float t = 0f)
        {
            if (obj) Engine.pendingDestroys.Add((obj, Time.time + t));
        }

        internal virtual void DestroyNow() => destroyed = true;
    }

    public class ScriptableObject : Object
    {
        /// <summary>
        /// This stub only constructs the object, while Unity's CreateInstance also sends Awake and
        /// OnEnable to it.
        /// </summary>
        public static T CreateInstance<T>() where T : ScriptableObject => (T)Activator.CreateInstance(typeof(T), true);
    }

    public sealed class GameObject : Object
    {
        [NonSerialized] internal readonly List<Component> components = new List<Component>();
        [NonSerialized] internal bool active = true;
        [NonSerialized] internal bool asset;
        [NonSerialized] internal SceneManagement.Scene ownerScene;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name)
        {
            this.name = name;
            ownerScene = SceneManagement.SceneManager.GetActiveScene();
            Attach(new Transform());
        }

        public Transform transform => (Transform)components[0];
        public GameObject gameObject => this;
        public bool activeSelf => active;
        public bool activeInHierarchy => active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public SceneManagement.Scene scene => transform.root.gameObject.ownerScene;
        /// <summary>True when the object runs: active, in the scene and not a prefab asset.</summary>
        internal bool Running => activeInHierarchy && !transform.root.gameObject.asset;

        /// <summary>Stand-in only: marks this object as a prefab asset, which is copied but never runs itself.</summary>
        public GameObject AsAsset() { asset = true; ownerScene = default; return this; }

        public void SetActive(bool value)
        {
            // Unity also sends OnDisable when an object is deactivated and OnEnable when it is
            // activated; this stub only stores the flag and, on activation, sends Awake to
            // components not yet awoken.
            active = value;
            if (value) Engine.Wake(this);
        }

        internal void Attach(Component c)
        {
            c.owner = this;
            components.Add(c);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type, true);
            Attach(c);
            if (Running) Engine.Awake(c);
            return c;
        }

        public T GetComponent<T>() => Alive().components.OfType<T>().FirstOrDefault();
        public T GetComponentInChildren<T>() => GetComponentsInChildren<T>().FirstOrDefault();
        /// <summary>
        /// Descendants here include inactive objects, whereas Unity's GetComponentsInChildren and
        /// GetComponentInChildren skip components on inactive objects unless asked to include them.
        /// </summary>
        public T[] GetComponentsInChildren<T>() => Alive().Descendants().SelectMany(g => g.components.OfType<T>()).ToArray();

        /// <summary>As in Unity, a destroyed object's components can't be had: it throws MissingReferenceException.</summary>
        GameObject Alive() => !destroyed ? this
            : throw new MissingReferenceException($"The object of type 'GameObject' ({name}) has been destroyed but you are still trying to access it.");

        /// <summary>This object and all below it, depth first.</summary>
        internal IEnumerable<GameObject> Descendants()
        {
            yield return this;
            foreach (var child in transform.children.ToArray())
                foreach (var g in child.gameObject.Descendants())
                    yield return g;
        }

        /// <summary>
        /// Unlike Unity, no OnDisable or OnDestroy message reaches the destroyed behaviours.
        /// </summary>
        internal override void DestroyNow()
        {
            foreach (var g in Descendants().ToArray())
            {
                g.destroyed = true;
                foreach (var c in g.components) c.destroyed = true;
            }
            transform.SetParent(null, false);
        }
    }

    public class Component : Object
    {
        [NonSerialized] internal GameObject owner;

        public GameObject gameObject => owner;
        public Transform transform => owner.transform;
        public override string name { get => owner.name; set => owner.name = value; }

        public T GetComponent<T>() => owner.GetComponent<T>();
        public T GetComponentInChildren<T>() => owner.GetComponentInChildren<T>();
        public T[] GetComponentsInChildren<T>() => owner.GetComponentsInChildren<T>();
        public T GetComponentInParent<T>()
        {
            for (var t = transform; t != null; t = t.parent)
            {
                var found = t.gameObject.GetComponent<T>();
                if (found != null) return found;
            }
            return default;
        }

        internal override void DestroyNow()
        {
            destroyed = true;
            owner.components.Remove(this);
        }
    }

    public class Behaviour : Component
    {
        [NonSerialized] bool isEnabled = true;
        /// <summary>
        /// Setting enabled only stores the flag here, while Unity sends OnEnable or OnDisable when
        /// it changes.
        /// </summary>
        public bool enabled { get => isEnabled; set => isEnabled = value; }
    }

    public class MissingReferenceException : Exception
    {
        public MissingReferenceException(string message) : base(message) { }
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal float resumeAt;

        /// <summary>Runs the coroutine to its next yield; false once it has finished.</summary>
        internal bool Advance()
        {
            if (!routine.MoveNext()) return false;
            // Any yielded value except WaitForSeconds resumes on the next Step, so a yielded
            // Coroutine is not waited for, unlike Unity, which resumes only after that coroutine
            // finishes.
            resumeAt = Time.time + (routine.Current is WaitForSeconds w ? w.seconds : Time.deltaTime / 2);
            return true;
        }
    }

    public class MonoBehaviour : Behaviour
    {
        [NonSerialized] internal bool awoken, started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var co = new Coroutine { owner = this, routine = routine };
            if (co.Advance()) Engine.coroutines.Add(co);
            return co;
        }
        public Coroutine StartCoroutine_Auto(IEnumerator routine) => StartCoroutine(routine);
    }

    /// <summary>Stand-in only: the player loop. The host calls <see cref="Step"/> once a frame.</summary>
    public static class Engine
    {
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<(Object obj, float at)> pendingDestroys = new List<(Object, float)>();
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

        static void Send(MonoBehaviour b, string message)
        {
            var type = b.GetType();
            if (!messages.TryGetValue((type, message), out var method))
            {
                for (var t = type; method == null && t != typeof(MonoBehaviour); t = t.BaseType)
                    method = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                messages[(type, message)] = method;
            }
            if (method == null) return;
            try
            {
                if (method.Invoke(b, null) is IEnumerator routine) b.StartCoroutine(routine);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogError(e.InnerException); // as Unity does: the script's exception is logged and the frame goes on
            }
        }

        internal static void Awake(Component c)
        {
            if (c is MonoBehaviour b && !b.awoken && !b.destroyed)
            {
                b.awoken = true;
                Send(b, "Awake");
            }
        }

        /// <summary>Wakes every component below a game object that has just started to run.</summary>
        internal static void Wake(GameObject go)
        {
            if (!go.Running) return;
            foreach (var g in go.Descendants().Where(g => g.Running).ToArray())
                foreach (var c in g.components.ToArray()) Awake(c);
        }

        static bool Runs(MonoBehaviour b) => !b.destroyed && b.enabled && b.gameObject.Running;

        /// <summary>One frame: Start for new behaviours, Update, physics, coroutines, then due destroys.</summary>
        public static void Step()
        {
            // Scripts get only Awake, Start and Update from this stub, whereas Unity's frame also
            // sends OnEnable, FixedUpdate and LateUpdate.
            Time.time += Time.deltaTime;
            var behaviours = Object.all.OfType<MonoBehaviour>().ToArray();
            foreach (var b in behaviours)
                if (Runs(b) && b.awoken && !b.started)
                {
                    b.started = true;
                    Send(b, "Start");
                }
            foreach (var b in behaviours)
                if (Runs(b) && b.started) Send(b, "Update");
            foreach (var body in Object.all.OfType<Rigidbody>().ToArray())
                if (!body.destroyed && body.gameObject.Running) body.Simulate(Time.deltaTime);
            foreach (var co in coroutines.ToArray())
            {
                if (co.owner.destroyed || !co.owner.gameObject.Running) coroutines.Remove(co);
                else if (Time.time >= co.resumeAt && !co.Advance()) coroutines.Remove(co);
            }
            foreach (var due in pendingDestroys.Where(p => p.at <= Time.time).ToArray())
            {
                pendingDestroys.Remove(due);
                if (due.obj) due.obj.DestroyNow();
            }
            Object.all.RemoveAll(o => o.destroyed);
        }

        /// <summary>Runs frames for the given seconds of game time.</summary>
        public static void Run(float seconds)
        {
            for (float end = Time.time + seconds; Time.time < end - 1e-4f;) Step();
        }
    }

    /// <summary>Copies an object as Instantiate does: a game object with its whole hierarchy and components,
    /// references into the original hierarchy pointing into the copy, serialized data copied, assets shared.</summary>
    static class Cloner
    {
        static readonly Type[] engineBases = { typeof(Object), typeof(Component), typeof(Behaviour), typeof(MonoBehaviour), typeof(GameObject), typeof(Transform) };

        internal static Object Clone(Object original, Action<GameObject> place)
        {
            var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            if (!(original is GameObject || original is Component))
            {
                var copy = (Object)Activator.CreateInstance(original.GetType(), true);
                map[original] = copy;
                CopyFields(original, copy, map);
                copy.name = original.name + "(Clone)";
                return copy;
            }
            var root = original as GameObject ?? ((Component)original).gameObject;
            var pairs = new List<(GameObject from, GameObject to)>();
            foreach (var g in root.Descendants())
            {
                var to = new GameObject(g == root ? g.name + "(Clone)" : g.name) { active = g.active };
                map[g] = to;
                map[g.transform] = to.transform;
                pairs.Add((g, to));
                to.transform.localPosition = g.transform.localPosition;
                to.transform.localRotation = g.transform.localRotation;
                to.transform.localScale = g.transform.localScale;
                if (g != root) to.transform.SetParent((Transform)map[g.transform.parent], false);
                foreach (var c in g.components.Skip(1))
                {
                    var cc = (Component)Activator.CreateInstance(c.GetType(), true);
                    if (c is Behaviour b) ((Behaviour)cc).enabled = b.enabled;
                    to.Attach(cc);
                    map[c] = cc;
                }
            }
            foreach (var (from, to) in pairs)
                for (int i = 1; i < from.components.Count; i++) CopyFields(from.components[i], to.components[i], map);
            var rootCopy = (GameObject)map[root];
            place?.Invoke(rootCopy);
            Engine.Wake(rootCopy);
            return (Object)map[original];
        }

        static void CopyFields(object from, object to, Dictionary<object, object> map)
        {
            for (var t = from.GetType(); t != null && t != typeof(object) && !engineBases.Contains(t); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (!f.IsDefined(typeof(NonSerializedAttribute), false)) f.SetValue(to, CopyValue(f.GetValue(from), map));
        }

        static object CopyValue(object value, Dictionary<object, object> map)
        {
            if (value == null || value is string || value.GetType().IsValueType || value is Delegate) return value;
            if (map.TryGetValue(value, out var mapped)) return mapped;
            if (value is Object) return value;
            var type = value.GetType();
            if (value is Array array)
            {
                var copy = Array.CreateInstance(type.GetElementType(), array.Length);
                map[value] = copy;
                for (int i = 0; i < array.Length; i++) copy.SetValue(CopyValue(array.GetValue(i), map), i);
                return copy;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                var list = (IList)Activator.CreateInstance(type);
                map[value] = list;
                foreach (var item in (IList)value) list.Add(CopyValue(item, map));
                return list;
            }
            if (type.Assembly == typeof(object).Assembly) return value;
            var clone = Activator.CreateInstance(type, true);
            map[value] = clone;
            CopyFields(value, clone, map);
            return clone;
        }
    }
}
