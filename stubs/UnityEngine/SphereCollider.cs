// Stand-in for Unity's SphereCollider (Unity can't run here): a collider with a radius.
namespace UnityEngine
{
    public class SphereCollider : Collider
    {
        public float radius { get; set; } = 0.5f;
    }
}
