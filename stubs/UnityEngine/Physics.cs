// Stand-in for Unity's Physics (Unity can't run here): overlap queries by distance, and bodies that move
// by their velocity each fixed step (no gravity, no contacts: the host sends contact messages).
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Physics
    {
        // Enabled colliders of active objects whose position lies within radius of position.
        public static Collider[] OverlapSphere(Vector3 position, float radius)
        {
            List<Collider> hits = new List<Collider>();
            foreach (Component component in Host.AllComponents())
            {
                Collider collider = component as Collider;
                if (collider != null && collider.enabled && Vector3.Distance(collider.transform.position, position) <= radius)
                    hits.Add(collider);
            }
            return hits.ToArray();
        }

        // Every non-kinematic body moves by velocity * dt, its frozen axes held.
        internal static void Simulate(float dt)
        {
            foreach (Component component in new List<Component>(Host.AllComponents()))
            {
                Rigidbody body = component as Rigidbody;
                if (body == null || body.isKinematic)
                    continue;
                Vector3 step = body.velocity * dt;
                if ((body.constraints & RigidbodyConstraints.FreezePositionX) != 0) step.x = 0;
                if ((body.constraints & RigidbodyConstraints.FreezePositionY) != 0) step.y = 0;
                if ((body.constraints & RigidbodyConstraints.FreezePositionZ) != 0) step.z = 0;
                body.transform.position += step;
            }
        }
    }
}
