// Stand-in for Unity's Resources (Unity can't run here): the prefabs the host registered by path.
namespace UnityEngine
{
    public static class Resources
    {
        public static Object Load(string path)
        {
            GameObject prefab;
            return Host.prefabs.TryGetValue(path, out prefab) ? prefab : null;
        }

        // Nothing is held that could be unloaded.
        public static AsyncOperation UnloadUnusedAssets()
        {
            return new AsyncOperation();
        }
    }
}
