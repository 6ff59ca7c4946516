// The host's side of the Unity stand-in (Unity can't run here): the world of GameObjects, the frame loop
// (Awake, Start, FixedUpdate, Update, Invoke, coroutines, LateUpdate, Destroy, LoadLevel), the scene and
// prefab builders Unity's scene files would be, and what the host sets and reads (input, contacts, logs).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        // A due Invoke (target, method, time) or Destroy (target, time).
        internal class Pending
        {
            public Object target;
            public string method;
            public float time;
        }

        internal const int Awake = 0, OnEnable = 1, Start = 2, FixedUpdate = 3, Update = 4, LateUpdate = 5, OnDisable = 6, OnDestroy = 7;
        static readonly string[] hookNames = { "Awake", "OnEnable", "Start", "FixedUpdate", "Update", "LateUpdate", "OnDisable", "OnDestroy" };
        const BindingFlags Declared = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        static readonly Dictionary<Type, MethodInfo[]> hookCache = new Dictionary<Type, MethodInfo[]>();
        static readonly Dictionary<(Type, string), MethodInfo> methodCache = new Dictionary<(Type, string), MethodInfo>();

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Component> components = new List<Component>();
        internal static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        internal static readonly List<Pending> invokes = new List<Pending>();
        internal static readonly List<Pending> destroys = new List<Pending>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<Component> pendingAwake = new List<Component>();
        internal static string pendingLoad;
        internal static int frame;
        static int building;
        static string prefsPath;
        static double clock; // Time.time, summed without float drift

        public static readonly List<string> Log = new List<string>();
        public static readonly List<string> Urls = new List<string>();
        public static readonly List<string> Sounds = new List<string>();

        public static void RegisterScene(string name, Action build)
        {
            scenes[name] = build;
        }

        // The asset stays out of the world; Instantiate runs build for each copy.
        public static GameObject RegisterPrefab(string path, Func<GameObject> build)
        {
            GameObject prefab = new GameObject(path.Substring(path.LastIndexOf('/') + 1), false, new Type[0]);
            prefab.builder = build;
            prefabs[path] = prefab;
            return prefab;
        }

        // Destroys every root not kept by DontDestroyOnLoad, then builds the scene.
        public static void LoadScene(string name)
        {
            Action build;
            if (!scenes.TryGetValue(name, out build))
            {
                Debug.LogError("Scene '" + name + "' couldn't be loaded: the host registered no such scene");
                return;
            }
            foreach (GameObject g in objects.ToArray())
                if (g.transform.parent == null && !g.kept)
                    DestroyNow(g);
            Purge();
            Application.loadedLevelName = name;
            Build(() => { build(); return null; });
        }

        // One frame: Start, FixedUpdate and physics (not while paused), Update, Invoke, coroutines, LateUpdate,
        // Destroy, then a pending LoadLevel.
        public static void Step(float dt = 0.02f)
        {
            frame++;
            Time.deltaTime = dt * Time.timeScale;
            Time.time = (float)(clock += Time.deltaTime);
            for (int i = 0; i < components.Count; i++)
            {
                Component c = components[i];
                if (!c.started && c.awakened && Live(c))
                {
                    c.started = true;
                    IEnumerator routine = Call(c, Start) as IEnumerator;
                    if (routine != null)
                        ((MonoBehaviour)c).StartCoroutine(routine);
                }
            }
            // FixedUpdate and the physics step run exactly once a frame here, with Time.deltaTime
            // set to fixedDeltaTime whatever dt was, while Unity runs FixedUpdate zero or more
            // times a frame to keep pace with fixed steps of game time; for example Step(0.05f)
            // still gives one FixedUpdate and one Physics.Simulate of fixedDeltaTime.
            if (Time.timeScale > 0f)
            {
                float frameDelta = Time.deltaTime;
                Time.deltaTime = Time.fixedDeltaTime;
                CallAll(FixedUpdate);
                Physics.Simulate(Time.fixedDeltaTime);
                Time.deltaTime = frameDelta;
            }
            CallAll(Update);
            foreach (Pending i in invokes.Where(i => i.time <= Time.time).OrderBy(i => i.time).ToList())
                if (invokes.Remove(i) && !i.target.destroyed)
                    CallByName((Component)i.target, i.method);
            foreach (Coroutine co in coroutines.ToArray())
                if (co.owner.destroyed || !co.owner.gameObject.activeInHierarchy)
                    co.done = true;
                else if (!co.done && co.Ready)
                    co.Advance();
            CallAll(LateUpdate);
            List<Pending> due;
            while ((due = destroys.FindAll(d => d.time <= Time.time)).Count > 0)
            {
                destroys.RemoveAll(d => d.time <= Time.time);
                foreach (Pending d in due)
                    DestroyNow(d.target);
            }
            Purge();
            if (pendingLoad != null)
            {
                string scene = pendingLoad;
                pendingLoad = null;
                LoadScene(scene);
            }
            Input.EndFrame();
        }

        public static void Run(float seconds)
        {
            for (int n = (int)Math.Round(seconds / 0.02f); n > 0; n--)
                Step(0.02f);
        }

        // Empties the world, kept objects too (all of them become null), forgets registrations and logs, reseeds Random.
        public static void Reset()
        {
            foreach (GameObject g in objects)
            {
                g.destroyed = true;
                foreach (Component c in g.components)
                    c.destroyed = true;
            }
            objects.Clear();
            components.Clear();
            prefabs.Clear();
            scenes.Clear();
            invokes.Clear();
            destroys.Clear();
            coroutines.Clear();
            pendingAwake.Clear();
            pendingLoad = null;
            building = 0;
            frame = 0;
            Time.time = 0f;
            clock = 0;
            Time.deltaTime = Time.fixedDeltaTime;
            Time.timeScale = 1f;
            // the same random numbers in every new world, so runs repeat
            Random.InitState(0);
            Application.loadedLevelName = "";
            Log.Clear();
            Urls.Clear();
            Sounds.Clear();
            Input.EndFrame();
        }

        public static string PrefsPath
        {
            get { return prefsPath; }
            set
            {
                prefsPath = value;
                PlayerPrefs.Open(value);
            }
        }

        public static void SetTouches(params Touch[] touches)
        {
            Input.touches = touches;
        }

        public static void PressKey(KeyCode key)
        {
            Input.keysDown.Add(key);
        }

        public static void Contact(GameObject a, GameObject b)
        {
            Meet(a, b, "OnTriggerEnter", "OnCollisionEnter", true);
        }

        public static void Separate(GameObject a, GameObject b)
        {
            Meet(a, b, "OnTriggerExit", "OnCollisionExit", false);
        }

        // Trigger messages if either has a trigger collider; collision messages (and the controller's hit) if
        // both have a solid one.
        static void Meet(GameObject a, GameObject b, string trigger, string collision, bool begins)
        {
            const SendMessageOptions quiet = SendMessageOptions.DontRequireReceiver;
            if (HasCollider(a, true) || HasCollider(b, true))
            {
                a.SendMessage(trigger, b.GetComponent<Collider>(), quiet);
                b.SendMessage(trigger, a.GetComponent<Collider>(), quiet);
            }
            if (!HasCollider(a, false) || !HasCollider(b, false))
                return;
            // Collision messages go out here whatever Rigidbodies the two objects have, while
            // Unity sends OnCollisionEnter/Exit only when one of them has a Rigidbody.
            a.SendMessage(collision, new Collision(b), quiet);
            b.SendMessage(collision, new Collision(a), quiet);
            // OnControllerColliderHit comes from a contact the host reports here, and only when
            // both objects have a solid collider, while Unity calls it from inside
            // CharacterController.Move, which in this stub never collides.
            if (begins && a.GetComponent<CharacterController>() != null)
                a.SendMessage("OnControllerColliderHit", new ControllerColliderHit(b), quiet);
            if (begins && b.GetComponent<CharacterController>() != null)
                b.SendMessage("OnControllerColliderHit", new ControllerColliderHit(a), quiet);
        }

        static bool HasCollider(GameObject g, bool trigger)
        {
            return g.components.Any(c => c is Collider && ((Collider)c).isTrigger == trigger);
        }

        // Components of active objects in the world.
        internal static IEnumerable<Component> AllComponents()
        {
            for (int i = 0; i < components.Count; i++)
                if (!components[i].destroyed && components[i].gameObject.activeInHierarchy)
                    yield return components[i];
        }

        // The prefab's builder makes the copy, with Awake deferred until it is placed.
        internal static Object Instantiate(Object original, bool placed, Vector3 position, Quaternion rotation)
        {
            GameObject prefab = original as GameObject ?? ((Component)original).gameObject;
            // Only objects made by RegisterPrefab can be copied here, because every copy comes
            // from the builder; Unity's Instantiate clones any object or component, scene objects
            // included.
            if (prefab.builder == null)
                throw new ArgumentException(prefab.name + " is not a prefab registered with Host.RegisterPrefab");
            GameObject copy = Build(() =>
            {
                GameObject root = prefab.builder();
                root.name = prefab.name + "(Clone)";
                if (placed)
                {
                    root.transform.position = position;
                    root.transform.rotation = rotation;
                }
                return root;
            });
            return original is Component ? (Object)copy.GetComponent(original.GetType()) : copy;
        }

        // Runs a builder; Awake and OnEnable of what it made follow in creation order once it returns.
        static GameObject Build(Func<GameObject> build)
        {
            building++;
            GameObject root;
            try
            {
                root = build();
            }
            finally
            {
                building--;
            }
            if (building == 0)
            {
                Component[] awaking = pendingAwake.ToArray();
                pendingAwake.Clear();
                foreach (Component c in awaking)
                {
                    c.pendingAwake = false;
                    if (!c.destroyed && !c.awakened && c.gameObject.activeInHierarchy)
                        Awaken(c);
                }
            }
            return root;
        }

        internal static void Added(Component c)
        {
            if (c.gameObject.inWorld)
                Wake(c);
        }

        // Awakens now if active, or once the running builder returns.
        static void Wake(Component c)
        {
            if (building == 0)
            {
                if (c.gameObject.activeInHierarchy)
                    Awaken(c);
            }
            else if (!c.pendingAwake)
            {
                c.pendingAwake = true;
                pendingAwake.Add(c);
            }
        }

        static void Awaken(Component c)
        {
            c.awakened = true;
            Call(c, Awake);
            if (Live(c))
                Call(c, OnEnable);
        }

        internal static void Activate(GameObject g)
        {
            foreach (GameObject o in Tree(g))
                foreach (Component c in o.components.ToArray())
                    if (!c.awakened)
                        Wake(c);
                    else if (Live(c))
                        Call(c, OnEnable);
        }

        internal static void Deactivate(GameObject g)
        {
            foreach (GameObject o in Tree(g))
                foreach (Component c in o.components.ToArray())
                    if (c.awakened && Live(c))
                        Call(c, OnDisable);
        }

        // The object and its descendants, depth first.
        internal static List<GameObject> Tree(GameObject g, List<GameObject> tree = null)
        {
            tree = tree ?? new List<GameObject>();
            tree.Add(g);
            for (int i = 0; i < g.transform.childCount; i++)
                Tree(g.transform.GetChild(i).gameObject, tree);
            return tree;
        }

        // OnDisable and OnDestroy, then the object (with its children) or the component is gone.
        static void DestroyNow(Object target)
        {
            if (target.destroyed || target is Transform) // Unity never destroys a Transform on its own
                return;
            GameObject g = target as GameObject;
            List<GameObject> tree = g is null ? new List<GameObject>() : Tree(g);
            List<Component> parts = g is null ? new List<Component> { (Component)target } : tree.SelectMany(o => o.components).ToList();
            foreach (Component c in parts)
                if (c.awakened && Live(c))
                    Call(c, OnDisable);
            foreach (Component c in parts)
                if (c.awakened)
                    Call(c, OnDestroy);
            foreach (Component c in parts)
                c.destroyed = true;
            foreach (GameObject o in tree)
                o.destroyed = true;
            if (g is null)
                parts[0].gameObject.components.Remove(parts[0]);
            else
                g.transform.SetParent(null, false);
        }

        static void Purge()
        {
            objects.RemoveAll(g => g.destroyed);
            components.RemoveAll(c => c.destroyed);
            invokes.RemoveAll(i => i.target.destroyed);
            coroutines.RemoveAll(co => co.done || co.owner.destroyed);
        }

        static bool Live(Component c)
        {
            return !c.destroyed && (!(c is Behaviour) || ((Behaviour)c).enabled) && c.gameObject.activeInHierarchy;
        }

        static void CallAll(int hook)
        {
            for (int i = 0, n = components.Count; i < n; i++)
                if (components[i].started && components[i].hooks[hook] != null && Live(components[i]))
                    Call(components[i], hook);
        }

        internal static object Call(Component c, int hook)
        {
            return c.hooks[hook] == null ? null : Call(c, c.hooks[hook], null);
        }

        static object Call(Component c, MethodInfo method, object[] args)
        {
            try
            {
                return method.Invoke(c, args);
            }
            catch (TargetInvocationException e)
            {
                Report(e.InnerException);
                return null;
            }
        }

        // An exception in a script is logged and the frame goes on, as in Unity.
        internal static void Report(Exception e)
        {
            Debug.LogError(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
        }

        internal static MethodInfo[] Hooks(Type type)
        {
            MethodInfo[] hooks;
            if (!hookCache.TryGetValue(type, out hooks))
                hookCache[type] = hooks = Array.ConvertAll(hookNames, name => Method(type, name));
            return hooks;
        }

        static void CallByName(Component c, string name)
        {
            MethodInfo method = Method(c.GetType(), name);
            if (method == null)
                Debug.LogError("Trying to Invoke method: " + c.GetType().Name + "." + name + " couldn't be called.");
            else
                Call(c, method, null);
        }

        // The parameterless method of that name, private ones too, on the type or its bases (most derived first).
        static MethodInfo Method(Type type, string name)
        {
            MethodInfo method;
            if (!methodCache.TryGetValue((type, name), out method))
                methodCache[(type, name)] = method = Receiver(type, name, false, null);
            return method;
        }

        static MethodInfo Receiver(Type type, string name, bool withValue, object value)
        {
            for (; type != null; type = type.BaseType)
                foreach (MethodInfo m in type.GetMethods(Declared))
                {
                    ParameterInfo[] p = m.GetParameters();
                    if (m.Name == name && (p.Length == 0 || withValue && p.Length == 1
                        && (value == null ? !p[0].ParameterType.IsValueType : p[0].ParameterType.IsInstanceOfType(value))))
                        return m;
                }
            return null;
        }

        // Calls the method on every MonoBehaviour of the object that has it (none on an inactive object).
        internal static void SendMessage(GameObject g, string name, object value, SendMessageOptions options)
        {
            bool received = false;
            foreach (Component c in g.components.ToArray())
            {
                MethodInfo method = c is MonoBehaviour && g.activeInHierarchy ? Receiver(c.GetType(), name, true, value) : null;
                if (method == null)
                    continue;
                received = true;
                Call(c, method, method.GetParameters().Length == 0 ? null : new[] { value });
            }
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + name + " has no receiver!");
        }
    }
}
