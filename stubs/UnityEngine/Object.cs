// Stand-in for Unity's Object (Unity can't run here): a name, Unity's fake null for destroyed objects,
// Destroy, DontDestroyOnLoad, Instantiate of the host's prefabs and FindObjectOfType.
namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        string objectName;

        public virtual string name
        {
            get { return objectName; }
            set { objectName = value; }
        }

        // A destroyed object equals null, as in Unity.
        public static bool operator ==(Object a, Object b)
        {
            if (ReferenceEquals(a, null))
                return ReferenceEquals(b, null) || b.destroyed;
            if (ReferenceEquals(b, null))
                return a.destroyed;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public static implicit operator bool(Object o)
        {
            return o != null;
        }

        // Destroyed at the end of the frame (or t seconds later).
        public static void Destroy(Object obj, float t = 0f)
        {
            if (obj != null)
                Host.destroys.Add(new Host.Pending { target = obj, time = Time.time + t });
        }

        // The object's root survives Application.LoadLevel.
        public static void DontDestroyOnLoad(Object target)
        {
            Transform root = target is GameObject ? ((GameObject)target).transform : ((Component)target).transform;
            while (root.parent != null)
                root = root.parent;
            root.gameObject.kept = true;
        }

        public static Object Instantiate(Object original)
        {
            return Host.Instantiate(original, false, Vector3.zero, Quaternion.identity);
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            return Host.Instantiate(original, true, position, rotation);
        }

        // The first T on an active object of the world.
        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (Component c in Host.AllComponents())
                if (c is T)
                    return c as T;
            return null;
        }
    }
}
