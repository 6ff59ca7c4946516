/*
 * Sits on a trigger under a StartSwimming NPC, found on the same object or a parent, and asks it
 * for a new random target when the player enters.
 */
using UnityEngine;

public class SwimChangePathTriggerCollider : MonoBehaviour
{
    public StartSwimming obj;

    void Start()
    {
        obj = GetComponentInParent<StartSwimming>();
    }
    
    void Update()
    {

    }

    private void OnTriggerEnter(Collider Collide)
    {
        // Skipped while the player is already inside the parent's own trigger, as tracked by
        // DontRunChildTrigger.
        if(Collide.CompareTag("Player") && !obj.DontRunChildTrigger)
        {
            obj.GenrateRandomPath();
        }
    }
}
