// Stand-in for Unity's ControllerColliderHit (Unity can't run here): what OnControllerColliderHit is
// told about the object a CharacterController met, as the host reports it; the same as a Collision here.
namespace UnityEngine
{
    public class ControllerColliderHit : Collision
    {
        internal ControllerColliderHit(GameObject other) : base(other)
        {
        }
    }
}
