// Stand-in for Unity's Component (Unity can't run here): a part of a GameObject, with shortcuts to the
// object's transform, tag, name, components and messages.
using System.Reflection;

namespace UnityEngine
{
    public class Component : Object
    {
        internal MethodInfo[] hooks; // the type's lifecycle methods (Host.Hooks)
        internal bool awakened, started, pendingAwake;

        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public string tag => gameObject.tag;

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public bool CompareTag(string tag)
        {
            return gameObject.CompareTag(tag);
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public T GetComponentInChildren<T>()
        {
            return gameObject.GetComponentInChildren<T>();
        }

        public T[] GetComponentsInChildren<T>()
        {
            return gameObject.GetComponentsInChildren<T>();
        }

        public T GetComponentInParent<T>()
        {
            return gameObject.GetComponentInParent<T>();
        }

        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            gameObject.SendMessage(methodName, value, options);
        }
    }
}
