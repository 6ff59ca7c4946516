// Stand-in for Unity's GameObject (Unity can't run here): a named, tagged object of the world that can be
// switched on and off and holds a Transform and other components.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool inWorld, kept;
        internal Func<GameObject> builder; // a prefab asset's maker (Host.RegisterPrefab)
        bool active = true;

        public GameObject() : this("New Game Object") { }

        public GameObject(string name) : this(name, true, new Type[0]) { }

        public GameObject(string name, params Type[] components) : this(name, true, components) { }

        internal GameObject(string name, bool inWorld, Type[] types)
        {
            this.name = name;
            this.inWorld = inWorld;
            if (inWorld)
                Host.objects.Add(this);
            transform = Array.IndexOf(types, typeof(RectTransform)) >= 0 ? new RectTransform() : new Transform();
            Attach(transform);
            foreach (Type type in types)
                AddComponent(type);
        }

        public string tag { get; set; } = "Untagged";
        public Transform transform { get; private set; }
        public GameObject gameObject => this;
        public bool activeSelf => active;
        public bool activeInHierarchy => inWorld && active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        // Switching on awakens behaviours never awakened and enables the others; switching off disables them.
        public void SetActive(bool value)
        {
            if (active == value)
                return;
            if (!value)
                Host.Deactivate(this);
            active = value;
            if (value)
                Host.Activate(this);
        }

        public bool CompareTag(string tag)
        {
            return this.tag == tag;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
                if (c is T)
                    return (T)(object)c;
            return default(T);
        }

        public Component GetComponent(Type type)
        {
            return components.Find(type.IsInstanceOfType);
        }

        // This object first, then its children depth first; active objects only.
        public T GetComponentInChildren<T>()
        {
            T[] found = GetComponentsInChildren<T>();
            return found.Length > 0 ? found[0] : default(T);
        }

        public T[] GetComponentsInChildren<T>()
        {
            List<T> found = new List<T>();
            foreach (GameObject g in Host.Tree(this))
                if (g.activeInHierarchy)
                    foreach (Component c in g.components)
                        if (c is T)
                            found.Add((T)(object)c);
            return found.ToArray();
        }

        // This object first, then its parents; active objects only.
        public T GetComponentInParent<T>()
        {
            for (Transform t = transform; t != null; t = t.parent)
            {
                T found = t.gameObject.activeInHierarchy ? t.gameObject.GetComponent<T>() : default(T);
                if (found != null)
                    return found;
            }
            return default(T);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        // A RectTransform replaces the plain Transform; any other component is made and awakened.
        public Component AddComponent(Type type)
        {
            if (typeof(Transform).IsAssignableFrom(type))
            {
                if (type == typeof(RectTransform) && !(transform is RectTransform))
                {
                    RectTransform rect = new RectTransform();
                    transform.MoveTo(rect);
                    rect.gameObject = this;
                    components[components.IndexOf(transform)] = rect;
                    if (inWorld)
                        Host.components[Host.components.IndexOf(transform)] = rect;
                    transform = rect;
                }
                return transform;
            }
            Component c = (Component)Activator.CreateInstance(type, true);
            Attach(c);
            Host.Added(c);
            return c;
        }

        void Attach(Component c)
        {
            c.gameObject = this;
            c.hooks = Host.Hooks(c.GetType());
            components.Add(c);
            if (inWorld)
                Host.components.Add(c);
        }

        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            Host.SendMessage(this, methodName, value, options);
        }

        // The first active object of that name.
        public static GameObject Find(string name)
        {
            // A name containing '/' is compared whole here, while Unity's Find reads it as a path
            // from a parent down to a child.
            return Host.objects.Find(g => !g.destroyed && g.name == name && g.activeInHierarchy);
        }

        public static GameObject FindWithTag(string tag)
        {
            // Any tag string is accepted here and an unknown one simply gives null, while Unity
            // throws a UnityException for a tag that is not defined in its tag list.
            return Host.objects.Find(g => !g.destroyed && g.tag == tag && g.activeInHierarchy);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return FindWithTag(tag);
        }
    }
}
