// Stand-in for Unity's MeshCollider (Unity can't run here): a collider with no shape of its own here.
namespace UnityEngine
{
    public class MeshCollider : Collider
    {
    }
}
