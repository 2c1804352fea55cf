// Stand-in for the Unity engine's player loop (UnityEngine): scene loading, Awake and Start, the
// frame (FixedUpdate, the physics step, Update, coroutines, InvokeRepeating, LateUpdate, Destroy),
// coroutines and trigger contacts. It has no shapes: the host reports which two objects touch.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Coroutine
    {
        internal IEnumerator routine;
        internal MonoBehaviour owner;
        internal object waitingFor;
        internal float until;
        internal int frame;
        internal bool done;
    }

    public static class Engine
    {
        static readonly List<GameObject> scene = new List<GameObject>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<(MonoBehaviour owner, string method, float next, float rate)> invokes = new List<(MonoBehaviour, string, float, float)>();
        static readonly List<Object> toDestroy = new List<Object>();
        static readonly List<Behaviour> unstarted = new List<Behaviour>(), updating = new List<Behaviour>();
        static readonly List<Rigidbody> bodies = new List<Rigidbody>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static bool loading;
        static string sceneToLoad;
        static int frame;

        /// <summary>The host's scene builders, by scene name.</summary>
        public static readonly Dictionary<string, Action> Builders = new Dictionary<string, Action>();
        public static IEnumerable<GameObject> Scene => scene.Where(g => !g.destroyed);
        public static int ScenesLoaded { get; private set; }

        internal static void Register(GameObject g)
        {
            scene.Add(g);
            g.inScene = true;
        }

        /// <summary>The host's call: takes an object and its children out of the scene, as a prefab.</summary>
        public static GameObject Prefab(GameObject g)
        {
            foreach (GameObject part in g.Tree()) { scene.Remove(part); part.inScene = false; }
            unstarted.RemoveAll(c => !c.gameObject.inScene);
            updating.RemoveAll(c => !c.gameObject.inScene);
            bodies.RemoveAll(c => !c.gameObject.inScene);
            return g;
        }

        /// <summary>Each component is listed for the parts of the frame it takes part in.</summary>
        internal static void Track(Component c)
        {
            if (c is Rigidbody r) bodies.Add(r);
            if (!(c is Behaviour b)) return;
            unstarted.Add(b);
            if (Find(b.GetType(), "FixedUpdate") != null || Find(b.GetType(), "Update") != null || Find(b.GetType(), "LateUpdate") != null) updating.Add(b);
        }

        internal static void AwakeIfReady(GameObject g)
        {
            if (loading || !g.inScene || !g.activeInHierarchy) return;
            foreach (GameObject part in g.Tree().Where(p => p.activeInHierarchy))
                foreach (Component c in part.components.Where(c => !c.awoken).ToList()) { c.awoken = true; Call(c, "Awake"); }
        }

        public static void LoadScene(string name)
        {
            foreach (GameObject g in scene.ToList()) Kill(g);
            scene.Clear(); coroutines.Clear(); invokes.Clear(); toDestroy.Clear();
            unstarted.Clear(); updating.Clear(); bodies.Clear();
            Application.loadedLevelName = name;
            ScenesLoaded++;
            Console.WriteLine("Scene loaded: " + name);
            loading = true;
            Builders[name]();
            loading = false;
            foreach (GameObject g in scene.Where(g => g.transform.parent == null).ToList()) AwakeIfReady(g);
        }

        internal static void RequestScene(string name) => sceneToLoad = name;

        static bool Live(Behaviour b) => !b.destroyed && b.enabled && b.gameObject.activeInHierarchy;

        static void Send(Behaviour[] behaviours, string message)
        {
            foreach (Behaviour b in behaviours)
                if (b.started && Live(b) && Find(b.GetType(), message) != null) Call(b, message);
        }

        /// <summary>The host's call: one frame, one fixed step of Time.fixedDeltaTime times Time.timeScale.</summary>
        public static void Frame()
        {
            frame++;
            foreach (Behaviour b in unstarted.ToArray())
                if (!b.started && Live(b)) { b.started = true; Call(b, "Start"); }
            unstarted.RemoveAll(b => b.started || b.destroyed);
            Behaviour[] behaviours = updating.ToArray();
            // FixedUpdate runs exactly once per frame while timeScale is above zero, and never
            // while it is zero. Unity runs it zero or more times per frame, depending on how much
            // time has passed.
            if (Time.timeScale > 0)
            {
                Send(behaviours, "FixedUpdate");
                // The physics step only moves each body by its velocity times the fixed step.
                // There is no gravity, drag, rotation from angularVelocity or collision response,
                // all of which Unity's physics applies.
                foreach (Rigidbody r in bodies.ToArray())
                    if (!r.destroyed && r.gameObject.activeInHierarchy) r.position += r.velocity * Time.fixedDeltaTime;
            }
            Time.time += Time.deltaTime;
            Send(behaviours, "Update");
            foreach (Coroutine c in coroutines.ToList()) Resume(c);
            coroutines.RemoveAll(c => c.done);
            RunInvokes();
            Send(behaviours, "LateUpdate");
            if (toDestroy.Count > 0)
            {
                foreach (Object o in toDestroy.ToList()) Kill(o);
                toDestroy.Clear();
                scene.RemoveAll(g => g.destroyed);
                updating.RemoveAll(b => b.destroyed);
                bodies.RemoveAll(r => r.destroyed);
            }
            if (sceneToLoad != null) { string name = sceneToLoad; sceneToLoad = null; LoadScene(name); }
        }

        internal static void Destroy(Object o)
        {
            if (o) toDestroy.Add(o);
        }

        static void Kill(Object o)
        {
            if (o is GameObject g)
            {
                foreach (GameObject part in g.Tree().ToList()) { part.destroyed = true; part.components.ForEach(c => c.destroyed = true); }
                g.transform.parent = null;
            }
            else if (o is Component c && !(c is Transform))
            {
                c.destroyed = true;
                c.gameObject.components.Remove(c);
            }
        }

        static MethodInfo Find(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out MethodInfo m)) return m;
            for (Type t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).FirstOrDefault(x => x.Name == name);
            return methods[(type, name)] = m;
        }

        /// <summary>Calls a message by name; an exception is printed and the loop goes on, as the engine logs it.</summary>
        internal static object Call(Component c, string name, params object[] args)
        {
            MethodInfo m = Find(c.GetType(), name);
            if (m == null || m.GetParameters().Length != args.Length) return null;
            try
            {
                object result = m.Invoke(c, args);
                if (result is IEnumerator e && name == "Start") return ((MonoBehaviour)c).StartCoroutine(e);
                return result;
            }
            catch (TargetInvocationException ex) { Report(ex.InnerException, c.GetType().Name + "." + name); }
            return null;
        }

        static void Report(Exception ex, string where) => Console.WriteLine("Exception in " + where + ": " + ex.GetType().Name + ": " + ex.Message);

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine c = new Coroutine { routine = routine, owner = owner };
            Step(c);
            if (!c.done) coroutines.Add(c);
            return c;
        }

        static void Resume(Coroutine c)
        {
            if (c.done) return;
            if (!c.owner || !c.owner.gameObject.activeInHierarchy) { c.done = true; return; }
            if (c.waitingFor is WaitForSeconds && Time.time < c.until) return;
            if (c.waitingFor is Coroutine inner && !inner.done) return;
            if (c.waitingFor == null && c.frame >= frame) return;
            Step(c);
        }

        static void Step(Coroutine c)
        {
            try
            {
                if (!c.routine.MoveNext()) { c.done = true; return; }
                c.waitingFor = c.routine.Current;
                c.frame = frame;
                if (c.waitingFor is WaitForSeconds w) c.until = Time.time + w.seconds;
            }
            catch (Exception ex) { c.done = true; Report(ex, c.owner.GetType().Name + " coroutine"); }
        }

        internal static void InvokeRepeating(MonoBehaviour owner, string method, float time, float rate) => invokes.Add((owner, method, Time.time + time, rate));

        static void RunInvokes()
        {
            invokes.RemoveAll(i => !i.owner || !i.owner.gameObject.activeInHierarchy);
            for (int n = 0; n < invokes.Count; n++)
            {
                var i = invokes[n];
                if (Time.time < i.next) continue;
                invokes[n] = (i.owner, i.method, i.next + i.rate, i.rate);
                Call(i.owner, i.method);
            }
        }

        internal static T Clone<T>(T original) where T : Object
        {
            GameObject root = original is GameObject g ? g : ((Component)(Object)original).gameObject;
            var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            GameObject copy = CopyTree(root, null, map);
            copy.name = root.name + "(Clone)";
            foreach (Component c in map.Values.OfType<Component>()) Relink(c, map);
            AwakeIfReady(copy);
            return (T)map[original];
        }

        static GameObject CopyTree(GameObject original, Transform parent, Dictionary<Object, Object> map)
        {
            GameObject copy = new GameObject(original.name) { tag = original.tag, activeSelf = original.activeSelf };
            map[original] = copy;
            map[original.transform] = copy.transform;
            copy.transform.parent = parent;
            copy.transform.localPosition = original.transform.localPosition;
            copy.transform.localRotation = original.transform.localRotation;
            foreach (Component c in original.components.Where(c => !(c is Transform)))
            {
                // MemberwiseClone copies every field, private and non-serialized ones included,
                // and the copy shares any list or non-Object array with the original. Unity's
                // Instantiate copies only serialized fields and gives the copy its own lists.
                Component clone = (Component)c.Copy();
                clone.gameObject = copy;
                clone.awoken = clone.started = clone.destroyed = false;
                copy.components.Add(clone);
                Track(clone);
                map[c] = clone;
            }
            foreach (Transform child in original.transform.children) CopyTree(child.gameObject, copy.transform, map);
            return copy;
        }

        /// <summary>References inside the copied hierarchy point into the copy.</summary>
        static void Relink(Component c, Dictionary<Object, Object> map)
        {
            for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object v = f.GetValue(c);
                    if (v is Object o && map.TryGetValue(o, out Object mapped)) f.SetValue(c, mapped);
                    else if (v is Object[] array)
                    {
                        Array copy = (Array)array.Clone();
                        for (int i = 0; i < array.Length; i++)
                            if (array[i] != null && map.TryGetValue(array[i], out Object m)) copy.SetValue(m, i);
                        f.SetValue(c, copy);
                    }
                }
        }

        /// <summary>
        /// The host's call for a contact between two objects. It counts only if each has an enabled
        /// collider on itself or below it; each collider's object, and its nearest ancestor with a
        /// Rigidbody, get OnTriggerEnter with the other collider.
        /// </summary>
        public static bool Contact(GameObject a, GameObject b)
        {
            Collider ca = a.GetComponentsInChildren<Collider>().FirstOrDefault(c => c.enabled);
            Collider cb = b.GetComponentsInChildren<Collider>().FirstOrDefault(c => c.enabled);
            // A contact counts here without either collider being a trigger and without any
            // Rigidbody. Unity sends OnTriggerEnter only when one of the colliders is a trigger
            // and a Rigidbody is involved.
            if (ca == null || cb == null) return false;
            Trigger(ca, cb);
            Trigger(cb, ca);
            return true;
        }

        static void Trigger(Collider own, Collider other)
        {
            Transform body = own.transform;
            while (body != null && body.GetComponent<Rigidbody>() == null) body = body.parent;
            foreach (GameObject g in new[] { own.gameObject, body?.gameObject }.Where(g => g != null).Distinct())
                foreach (MonoBehaviour m in g.components.OfType<MonoBehaviour>().ToList()) Call(m, "OnTriggerEnter", other);
        }
    }
}
