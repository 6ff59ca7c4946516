// Stand-in for Unity's Collision (Unity can't run here): what OnCollisionEnter/Exit is told about the
// other object of a contact the host reports.
namespace UnityEngine
{
    public class Collision
    {
        internal Collision(GameObject other)
        {
            gameObject = other;
        }

        public GameObject gameObject { get; }
        public Transform transform => gameObject.transform;
        public Collider collider => gameObject.GetComponent<Collider>();
    }
}
