// Stand-in for the Unity engine, which can't be had here: the host side that the start and the tests
// drive. It keeps the scene, makes prefabs, runs frames (Start, Update, bodies, contacts, destroys,
// scene loads) and sends mouse presses to objects.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        public static readonly List<GameObject> objects = new List<GameObject>();
        public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        public static readonly Dictionary<string, GameObject> assets = new Dictionary<string, GameObject>();
        public static string scene;
        public static bool quit;
        public static float frameTime = 0.02f;
        internal static string pending;
        internal static AsyncOperation loading;
        static readonly List<(GameObject go, float at)> doomed = new List<(GameObject, float)>();
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        // Back to a new, empty engine, for a test.
        public static void Reset()
        {
            Clear();
            scenes.Clear();
            assets.Clear();
            scene = pending = null;
            loading = null;
            quit = false;
            Time.time = 0;
            Time.timeScale = 1;
            PlayerPrefs.DeleteAll();
            Input.keys.Clear();
            Input.mouse = false;
            Input.mousePosition = Input.acceleration = new Vector3();
            Random.source = new System.Random(1);
        }

        // A scene object to build with: a tag, a parent, and a collider when the radius is above 0.
        public static GameObject Make(string name, string tag = "Untagged", float radius = 0, bool trigger = false, GameObject parent = null)
        {
            var go = new GameObject(name) { tag = tag };
            if (parent != null) go.transform.parent = parent.transform;
            if (radius > 0)
            {
                var c = go.AddComponent<Collider>();
                c.radius = radius;
                c.isTrigger = trigger;
            }
            return go;
        }

        // Takes an object and its children out of the scene: a prefab, never updated, found or touched.
        public static GameObject Asset(GameObject go)
        {
            objects.Remove(go);
            foreach (var child in go.transform.children) Asset(child.gameObject);
            return go;
        }

        public static void Load(string name)
        {
            if (!scenes.TryGetValue(name, out var build))
            {
                Console.WriteLine($"Scene '{name}' couldn't be loaded: no scene has that name.");
                return;
            }
            Clear();
            scene = name;
            build();
            if (loading != null) loading.isDone = true;
            loading = null;
        }

        public static void Run(float seconds)
        {
            for (var n = (int)Math.Round(seconds / frameTime); n > 0; n--) Frame();
        }

        public static void Frame()
        {
            Time.deltaTime = frameTime * Time.timeScale;
            Time.time += Time.deltaTime;
            var live = objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
            foreach (var b in live.Where(b => !b.started && b.gameObject.activeInHierarchy))
            {
                b.started = true;
                if (Call(b, "Start", null) is IEnumerator routine && routine.MoveNext()) b.routine = routine;
            }
            foreach (var b in live.Where(b => b.gameObject.activeInHierarchy))
            {
                // Here a Start coroutine steps just before the behaviour's Update, unlike Unity,
                // which resumes coroutines that yielded null after all Update calls of the frame;
                // any yielded value other than an unfinished AsyncOperation waits only one frame.
                if (b.routine != null && !(b.routine.Current is AsyncOperation op && !op.isDone) && !b.routine.MoveNext()) b.routine = null;
                Call(b, "Update", null);
            }
            foreach (var o in objects.Where(o => o.activeInHierarchy).ToList())
            {
                var body = o.GetComponent<Rigidbody>();
                // Bodies here move only by their velocity, with no gravity, drag or turning,
                // unlike Unity's Rigidbody, which falls under gravity by default.
                if (body != null) o.transform.position = o.transform.position + body.velocity * Time.deltaTime;
            }
            Contacts();
            foreach (var d in doomed.Where(d => d.at <= Time.time).ToList())
            {
                doomed.Remove(d);
                Kill(d.go);
            }
            Input.keysBefore = new HashSet<KeyCode>(Input.keys);
            Input.mouseBefore = Input.mouse;
            if (pending != null)
            {
                var name = pending;
                pending = null;
                Load(name);
            }
        }

        public static void Send(GameObject go, string message, object argument = null)
        {
            foreach (var b in go.components.OfType<MonoBehaviour>().ToList()) Call(b, message, argument);
        }

        // Two enabled colliders whose spheres newly overlap touch: triggers when either is one.
        static void Contacts()
        {
            // Any two enabled colliders can touch here, as spheres of radius times the absolute x
            // scale, unlike Unity, which uses each collider's own shape and sends these messages
            // only when at least one of the pair has a Rigidbody.
            var colliders = objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Collider>()).Where(c => c != null && c.enabled).ToList();
            var now = new HashSet<(Collider, Collider)>();
            for (var i = 0; i < colliders.Count; i++)
                for (var j = i + 1; j < colliders.Count; j++)
                {
                    Collider a = colliders[i], b = colliders[j];
                    var reach = a.radius * Math.Abs(a.transform.localScale.x) + b.radius * Math.Abs(b.transform.localScale.x);
                    if (Vector3.Distance(a.transform.position, b.transform.position) >= reach) continue;
                    now.Add((a, b));
                    if (touching.Contains((a, b))) continue;
                    var trigger = a.isTrigger || b.isTrigger;
                    Send(a.gameObject, trigger ? "OnTriggerEnter" : "OnCollisionEnter", trigger ? b : new Collision { gameObject = b.gameObject });
                    Send(b.gameObject, trigger ? "OnTriggerEnter" : "OnCollisionEnter", trigger ? a : new Collision { gameObject = a.gameObject });
                }
            touching = now;
        }

        static object Call(MonoBehaviour b, string name, object argument)
        {
            var key = (b.GetType(), name);
            if (!methods.TryGetValue(key, out var method))
            {
                for (var t = b.GetType(); method == null && t != typeof(MonoBehaviour); t = t.BaseType)
                    method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).FirstOrDefault(m => m.Name == name);
                methods[key] = method;
            }
            if (method == null) return null;
            try
            {
                return method.Invoke(b, method.GetParameters().Length == 0 ? null : new[] { argument });
            }
            catch (TargetInvocationException e)
            {
                Console.Error.WriteLine(e.InnerException);
                return null;
            }
        }

        internal static void Destroy(GameObject go, float t)
        {
            if (go != null) doomed.Add((go, Time.time + t));
        }

        static void Kill(GameObject go)
        {
            go.destroyed = true;
            objects.Remove(go);
            go.transform.parent?.children.Remove(go.transform);
            foreach (var child in go.transform.children.ToList()) Kill(child.gameObject);
        }

        static void Clear()
        {
            foreach (var o in objects) o.destroyed = true;
            objects.Clear();
            doomed.Clear();
            touching.Clear();
        }

        // A copy of the object and its children with their components; references into the copied
        // hierarchy point at the copies, others stay.
        internal static GameObject Clone(GameObject original, Vector3 position, Quaternion rotation)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            var map = new Dictionary<Object, Object>();
            var copy = Copy(original, null, map);
            foreach (var c in map.Values.OfType<Component>())
                for (var t = c.GetType(); t != null; t = t.BaseType)
                    foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        f.SetValue(c, Remap(f.GetValue(c), map));
            copy.name = original.name + "(Clone)";
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }

        static GameObject Copy(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            var go = new GameObject(source.name) { tag = source.tag, active = source.active };
            map[source] = go;
            map[source.transform] = go.transform;
            go.transform.localPosition = source.transform.localPosition;
            go.transform.localRotation = source.transform.localRotation;
            go.transform.localScale = source.transform.localScale;
            go.transform.p = parent;
            parent?.children.Add(go.transform);
            foreach (var c in source.components.Skip(1))
            {
                var k = (Component)c.Copy();
                k.gameObject = go;
                if (k is MonoBehaviour m)
                {
                    m.started = false;
                    m.routine = null;
                }
                go.components.Add(k);
                map[c] = k;
            }
            foreach (var child in source.transform.children) Copy(child.gameObject, go.transform, map);
            return go;
        }

        static object Remap(object value, Dictionary<Object, Object> map)
        {
            if (value is Object o) return map.TryGetValue(o, out var m) ? m : o;
            if (!(value is Object[] array)) return value;
            var copy = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
            for (var i = 0; i < array.Length; i++) copy.SetValue(Remap(array[i], map), i);
            return copy;
        }
    }
}
