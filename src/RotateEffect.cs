/*
 * Spins this object about its local z axis at 60 degrees per second, in a direction picked at
 * random once in Awake.
 */
using UnityEngine;

public class RotateEffect : MonoBehaviour {

	Transform particleTransform;
    
    int rotationFactor;
	
	void Awake()
    {
		particleTransform = transform;
		
		// Random.Range with integers excludes the maximum, so this is an even choice between 0 and
		// 1.
		if (Random.Range(0, 2) == 0)
        {
			rotationFactor = 60;
		}
		else
        {
			rotationFactor = -60;
		}
	}

	void Update () {
		particleTransform.Rotate(0f, 0f, rotationFactor*Time.deltaTime);
	}
}
