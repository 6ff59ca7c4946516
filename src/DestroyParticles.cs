/*
 * Destroys this object once its particle system has no live particles left.
 */
using UnityEngine;

public class DestroyParticles : MonoBehaviour {

	void LateUpdate()
    {
        if (!GetComponent<ParticleSystem>().IsAlive())
        {
            Destroy(gameObject);
        }
    }
}
