/*
 * Spins this object about its vertical axis at 20 degrees per second, independent of frame rate.
 */
using UnityEngine;

public class ExclamationMarkController : MonoBehaviour
{
	Transform exclamationTransform;
    private float rotateSpeed = 20f;
	void Awake ()
    {
        exclamationTransform = transform;
	}
	
	void LateUpdate ()
    {
	    exclamationTransform.Rotate(0, rotateSpeed * Time.deltaTime, 0);
	}
}
