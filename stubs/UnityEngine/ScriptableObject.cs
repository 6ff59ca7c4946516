// Stand-in for Unity's ScriptableObject (Unity can't run here): a script object that lives outside
// any GameObject.
namespace UnityEngine
{
    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject
        {
            return System.Activator.CreateInstance<T>();
        }
    }
}
