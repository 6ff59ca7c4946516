// Stand-in for Unity's Rigidbody (Unity can't run here): a body Physics moves by its velocity each
// fixed step unless kinematic; forces change the velocity.
namespace UnityEngine
{
    public class Rigidbody : Component
    {
        public bool isKinematic { get; set; }
        public RigidbodyConstraints constraints { get; set; }
        public Vector3 velocity { get; set; }
        public float mass { get; set; } = 1f;

        // A continuous force over one fixed step (ForceMode.Force); kinematic bodies ignore forces.
        public void AddForce(Vector3 force)
        {
            if (!isKinematic)
                velocity += force / mass * Time.fixedDeltaTime;
        }
    }
}
