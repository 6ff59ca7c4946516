/*
 * Stops this object's particle system from emitting three seconds after the object wakes.
 */
using UnityEngine;

public class StopParticles : MonoBehaviour {

  	const float stopTime = 3f;
    ParticleSystem successEffect;

    void Awake()
    {
        successEffect = GetComponent<ParticleSystem>();
		// Invoke finds the method by name, so renaming stopParticles breaks this call.
		Invoke("stopParticles", stopTime);
	}

	void stopParticles () {
			successEffect.Stop();
	}
}
