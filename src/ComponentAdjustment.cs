/*
 * On start, makes the Rigidbody kinematic on every collider within this object's sphere collider
 * radius that is tagged Human or has a FriendlyAnimalController, so physics no longer moves them.
 */
using UnityEngine;

public class ComponentAdjustment : MonoBehaviour {

	void Start () {
        RigidbodyAdjustment();
	}
	
    private void RigidbodyAdjustment() {
        float radius = GetComponent<SphereCollider>().radius;
        Collider[] colliders = Physics.OverlapSphere(transform.position, radius);
        for (int i = 0; i < colliders.Length; i++) {
            if (colliders[i].CompareTag("Human")) {
                colliders[i].GetComponent<Rigidbody>().isKinematic = true;
            }
            if (colliders[i].GetComponent<FriendlyAnimalController>()) {
                colliders[i].GetComponent<Rigidbody>().isKinematic = true;
            }
        }
    }
}
