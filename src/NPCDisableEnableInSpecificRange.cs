/*
 * Switches NPC behaviour on while an object is inside this trigger and off when it leaves. On
 * enter it enables the AI rig, the Animator, at most one movement script and at most one
 * front-trigger script. On exit it disables the same set, using the same tests in the same order,
 * so the two handlers must be changed together.
 */
using UnityEngine;
using RAIN.Core;

public class NPCDisableEnableInSpecificRange : MonoBehaviour
{
    void Start()
    {    
       
    }

    void Update()
    {
       

    }

    void OnTriggerEnter(Collider collide)
    {
        // AIRig is searched in children as well as on the object itself. Every other component
        // below is looked up on the collider's own GameObject only, so a collider on a child
        // object finds none of them.
        if (collide.gameObject.GetComponentInChildren<AIRig>())
        {
            collide.gameObject.GetComponentInChildren<AIRig>().enabled = true;
        }

        if (collide.gameObject.GetComponent<Animator>())
        {
            collide.gameObject.GetComponent<Animator>().enabled = true;
        }

        // The else-if chain enables only the first movement script found, in this order: an object
        // with both RandomTargetSelection and StartSwimming gets only RandomTargetSelection
        // enabled.
        if(collide.gameObject.GetComponent<RandomTargetSelection>())
        {
            collide.gameObject.GetComponent<RandomTargetSelection>().enabled = true;
        }
        else if(collide.gameObject.GetComponent<StartSwimming>())
        {
            collide.gameObject.GetComponent<StartSwimming>().enabled = true;
        }
        else if (collide.gameObject.GetComponent<Jet_Ski_Move>())
        {
            collide.gameObject.GetComponent<Jet_Ski_Move>().enabled = true;
        }
        else if (collide.gameObject.GetComponent<IdleToRunAnimal>())
        {
            collide.gameObject.GetComponent<IdleToRunAnimal>().enabled = true;
        }

        // A second, separate chain for the front trigger scripts; it runs whether or not a
        // movement script was found above.
        if (collide.gameObject.GetComponent<ChangePathFrontColliderTrigger>())
        {
            collide.gameObject.GetComponent<ChangePathFrontColliderTrigger>().enabled = true;
        }
        else if (collide.gameObject.GetComponent<IdleToRunAnimalFrontCollider>())
        {
            collide.gameObject.GetComponent<IdleToRunAnimalFrontCollider>().enabled = true;
        }
        else if (collide.gameObject.GetComponent<SwimChangePathTriggerCollider>())
        {
            collide.gameObject.GetComponent<SwimChangePathTriggerCollider>().enabled = true;
        }

    }

    /// <summary>
    /// Mirrors OnTriggerEnter exactly, so the components that were turned on when the object
    /// entered are the ones turned off when it leaves.
    /// </summary>
    void OnTriggerExit(Collider collide)
    { 
        
        if (collide.gameObject.GetComponentInChildren<AIRig>())
        {
            collide.gameObject.GetComponentInChildren<AIRig>().enabled = false;
        }

        if (collide.gameObject.GetComponent<Animator>())
        {
            collide.gameObject.GetComponent<Animator>().enabled = false;
        }
        

        if (collide.gameObject.GetComponent<RandomTargetSelection>())
        {
            collide.gameObject.GetComponent<RandomTargetSelection>().enabled = false;
        }
        else if (collide.gameObject.GetComponent<StartSwimming>())
        {
            collide.gameObject.GetComponent<StartSwimming>().enabled = false;
        }
        else if (collide.gameObject.GetComponent<Jet_Ski_Move>())
        {
            collide.gameObject.GetComponent<Jet_Ski_Move>().enabled = false;
        }
        else if (collide.gameObject.GetComponent<IdleToRunAnimal>())
        {
            collide.gameObject.GetComponent<IdleToRunAnimal>().enabled = false;
        }

        if (collide.gameObject.GetComponent<ChangePathFrontColliderTrigger>())
        {
            collide.gameObject.GetComponent<ChangePathFrontColliderTrigger>().enabled = false;
        }
        else if (collide.gameObject.GetComponent<IdleToRunAnimalFrontCollider>())
        {
            collide.gameObject.GetComponent<IdleToRunAnimalFrontCollider>().enabled = false;
        }
        else if (collide.gameObject.GetComponent<SwimChangePathTriggerCollider>())
        {
            collide.gameObject.GetComponent<SwimChangePathTriggerCollider>().enabled = false;
        }

    }
}
