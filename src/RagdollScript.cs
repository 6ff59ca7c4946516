/*
 * Keeps every child Rigidbody kinematic so the Animator drives the body. When Space is pressed, it
 * hands the body to physics as a ragdoll.
 */
using UnityEngine;

public class RagdollScript : MonoBehaviour
{

    void SetKinematic(bool newValue)
    {
        Rigidbody[] bodies = GetComponentsInChildren<Rigidbody>();
        foreach (Rigidbody rb in bodies)
        {
            rb.isKinematic = newValue;
        }
    }

    // Use this for initialization
    void Start()
    {
        SetKinematic(true);
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Space))
        {
            SetKinematic(false);
            // The Animator is switched off too, or it would keep posing the bones each frame over
            // the physics results.
            GetComponent<Animator>().enabled = false;
        }
    }
}
