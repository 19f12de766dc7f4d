// Stand-in for what the Unity player does around the game's scripts: it holds the one scene, runs
// frames on game time (Start, pointer messages, Update, coroutines, 2D contacts, then the end of
// the frame with its destroys and level load) and carries the pointer and touches. Tests and the
// example drive it; the game's scripts never call it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public static class Host
    {
        /// <summary>The fixed length of a frame in game seconds.</summary>
        public const double FrameTime = 0.02;
        internal const double Slack = 0.0001;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> routines = new List<Coroutine>();
        static readonly List<Object> doomed = new List<Object>();
        static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
        static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
        internal static int? levelToLoad;
        static long frame;
        static GameObject held;
        static bool pressing, releasing;

        /// <summary>The game time of the frame that runs next (or is running).</summary>
        public static double time { get; private set; }

        /// <summary>The touches that Input reports.</summary>
        public static Touch[] Touches { get; set; } = new Touch[0];

        /// <summary>Empties the scene and sets level 0, time 0 and the pointer up.</summary>
        public static void Reset()
        {
            objects.Clear();
            routines.Clear();
            doomed.Clear();
            touching.Clear();
            levelToLoad = null;
            Application.loadedLevel = 0;
            frame = 0;
            time = 0;
            held = null;
            pressing = releasing = false;
            Input.mousePosition = new Vector3();
            Touches = new Touch[0];
            Random.source = new System.Random(1);
        }

        /// <summary>Runs frames for that many seconds of game time.</summary>
        public static void Run(double seconds)
        {
            for (long n = (long)Math.Ceiling(seconds / FrameTime - Slack); n > 0; n--) Step();
        }

        public static void Press(Vector2 point) { Input.mousePosition = point; pressing = true; Step(); }
        public static void Move(Vector2 point) { Input.mousePosition = point; Step(); }
        public static void Release() { releasing = true; Step(); }

        /// <summary>Runs one frame.</summary>
        public static void Step()
        {
            frame++;
            // Awake and OnEnable are never called in this stub, while Unity calls both before
            // Start.
            foreach (MonoBehaviour b in Behaviours())
                if (!b.started && b.enabled && Alive(b))
                {
                    b.started = true;
                    Call(b, "Start");
                }
            Pointer();
            foreach (MonoBehaviour b in Behaviours())
                if (b.started && b.enabled && Alive(b)) Call(b, "Update");
            foreach (Coroutine r in routines.ToList())
            {
                if (!routines.Contains(r)) continue;
                if (!Alive(r.owner)) routines.Remove(r);
                else if (frame >= r.wakeFrame && time + Slack >= r.wakeTime) Advance(r);
            }
            // Contacts come after Update and coroutines here, test plain bounding boxes, need no
            // Rigidbody2D and send only enter messages; Unity finds them in its physics step
            // before Update, needs a Rigidbody2D on one side and also sends stay and exit
            // messages.
            Contacts();
            EndOfFrame();
            time = frame * FrameTime;
        }

        static List<MonoBehaviour> Behaviours()
        {
            return objects.SelectMany(go => go.components).OfType<MonoBehaviour>().ToList();
        }

        static bool Alive(Component c) { return !c.destroyed && c.gameObject.activeInHierarchy; }

        static void Pointer()
        {
            if (pressing)
            {
                Vector3 point = Camera.main != null ? Camera.main.ScreenToWorldPoint(Input.mousePosition) : Input.mousePosition;
                held = null;
                int order = int.MinValue;
                foreach (GameObject go in objects.Where(o => o.activeInHierarchy && Under(o, point)))
                {
                    Renderer r = go.GetComponent<Renderer>();
                    if ((r == null ? 0 : r.sortingOrder) > order) { held = go; order = r == null ? 0 : r.sortingOrder; }
                }
                if (held != null) Send(held, "OnMouseDown");
            }
            else if (releasing)
            {
                if (held != null && !held.destroyed) Send(held, "OnMouseUp");
                held = null;
            }
            else if (held != null && !held.destroyed && held.activeInHierarchy)
                Send(held, "OnMouseDrag");
            pressing = releasing = false;
        }

        /// <summary>Whether the pointer is over one of go's enabled colliders.</summary>
        internal static bool PointerOver(GameObject go)
        {
            return Under(go, Camera.main != null ? Camera.main.ScreenToWorldPoint(Input.mousePosition) : Input.mousePosition);
        }

        static bool Under(GameObject go, Vector3 p)
        {
            foreach (Component c in go.components)
            {
                Bounds? box = c is Collider2D c2 && c2.enabled ? c2.bounds : c is Collider c3 && c3.enabled ? c3.bounds : (Bounds?)null;
                if (box.HasValue && p.x >= box.Value.min.x && p.x <= box.Value.max.x && p.y >= box.Value.min.y && p.y <= box.Value.max.y)
                    return true;
            }
            return false;
        }

        static void Send(GameObject go, string message, params object[] args)
        {
            foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToList())
                if (!b.destroyed) Call(b, message, args);
        }

        internal static Bounds Box(Transform t, Vector3 size)
        {
            // Bounds use the object's own localScale and ignore rotation and the parents' scale,
            // whereas Unity's bounds are world-space boxes that follow both.
            Vector3 s = t.localScale;
            return new Bounds(t.position, new Vector3(Math.Abs(size.x * s.x), Math.Abs(size.y * s.y), Math.Abs(size.z * s.z)));
        }

        /// <summary>Calls the named method, public or private, found on b's class or its bases.</summary>
        internal static void Call(MonoBehaviour b, string name, params object[] args)
        {
            var key = (b.GetType(), name, args.Length);
            if (!methods.TryGetValue(key, out MethodInfo method))
            {
                // A method is found only if its parameter count matches the message, so an
                // OnCollisionEnter2D declared without its parameter is never called here, though
                // Unity calls it.
                for (Type t = b.GetType(); t != null && method == null; t = t.BaseType)
                    method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == args.Length);
                methods[key] = method;
            }
            if (method == null) return;
            object result;
            // An exception from a script ends the whole Step here and skips the rest of the frame;
            // Unity logs it and goes on with the other scripts.
            try { result = method.Invoke(b, args); }
            catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
            if (result is IEnumerator routine) StartCoroutine(b, routine);
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine r = new Coroutine { owner = owner, routine = routine };
            routines.Add(r);
            Advance(r);
            return r;
        }

        static void Advance(Coroutine r)
        {
            if (!r.routine.MoveNext()) { routines.Remove(r); return; }
            r.wakeFrame = frame + 1;
            r.wakeTime = r.routine.Current is WaitForSeconds wait ? time + wait.seconds : 0;
        }

        static void Contacts()
        {
            List<Collider2D> colliders = objects.Where(go => go.activeInHierarchy)
                .SelectMany(go => go.components.OfType<Collider2D>()).Where(c => c.enabled && !c.destroyed).ToList();
            var now = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider2D a = colliders[i], b = colliders[j];
                    Bounds p = a.bounds, q = b.bounds;
                    if (a.gameObject == b.gameObject || p.min.x >= q.max.x || q.min.x >= p.max.x || p.min.y >= q.max.y || q.min.y >= p.max.y)
                        continue;
                    now.Add((a, b));
                    if (touching.Contains((a, b))) continue;
                    if (a.isTrigger || b.isTrigger)
                    {
                        Send(a.gameObject, "OnTriggerEnter2D", b);
                        Send(b.gameObject, "OnTriggerEnter2D", a);
                    }
                    else
                    {
                        Send(a.gameObject, "OnCollisionEnter2D", new Collision2D());
                        Send(b.gameObject, "OnCollisionEnter2D", new Collision2D());
                    }
                }
            touching = now;
        }

        internal static void Destroy(Object obj)
        {
            if (obj == null) return;
            obj.destroyed = true;
            if (obj is GameObject go)
            {
                foreach (Component c in go.components) c.destroyed = true;
                for (int i = 0; i < go.transform.childCount; i++) Destroy(go.transform.GetChild(i).gameObject);
            }
            doomed.Add(obj);
        }

        static void EndOfFrame()
        {
            foreach (Object obj in doomed)
            {
                if (obj is GameObject go) objects.Remove(go);
                else if (obj is Component c) c.gameObject.components.Remove(c);
            }
            doomed.Clear();
            routines.RemoveAll(r => r.owner.destroyed);
            if (levelToLoad.HasValue)
            {
                foreach (GameObject go in objects)
                {
                    go.destroyed = true;
                    foreach (Component c in go.components) c.destroyed = true;
                }
                objects.Clear();
                routines.Clear();
                touching.Clear();
                held = null;
                Application.loadedLevel = levelToLoad.Value;
                levelToLoad = null;
            }
        }
    }
}
