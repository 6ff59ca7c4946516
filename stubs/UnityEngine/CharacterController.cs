// Stand-in for Unity's CharacterController (Unity can't run here): Move shifts the object by the
// motion (nothing blocks it here; contacts come from the host).
namespace UnityEngine
{
    public class CharacterController : Collider
    {
        public Vector3 center { get; set; }

        public CollisionFlags Move(Vector3 motion)
        {
            transform.position += motion;
            return CollisionFlags.None;
        }
    }

    // Which sides of the controller touched something during a Move.
    public enum CollisionFlags
    {
        None = 0
    }
}
