// Stand-in for Unity's BoxCollider (Unity can't run here): a collider with no shape of its own here.
namespace UnityEngine
{
    public class BoxCollider : Collider
    {
    }
}
