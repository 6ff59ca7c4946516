using UnityEngine;

/// <summary>
/// Public so a StairDismount can be assigned to each ragdoll part.
/// </summary>
public class RagdollPartScript : MonoBehaviour {

    public StairDismount mainScript;

    // Use this for initialization
    void Start () {
        
    }


    void OnCollisionEnter(Collision collision)
    {
        
    }

    // Update is called once per frame
    void Update () {
		
	}
}
