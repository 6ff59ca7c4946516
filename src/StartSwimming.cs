/*
 * Moves a RAIN-controlled NPC between water and land. Touching Water starts the swim animation and
 * points the AI at a random point from the shared Refrences list. Touching Land stops swimming and
 * sets OnLand in the AI memory. On land, Update picks a new point each time the NPC gets within 2
 * units of its target. DontRunChildTrigger records whether the player is inside this object's
 * trigger, and SwimChangePathTriggerCollider reads it.
 */
using UnityEngine;
using RAIN.Core;

public class StartSwimming : MonoBehaviour
{
    private Animator anim;
    private Refrences Data;
    private int RandomNumber;
    private AIRig Rig;
    private bool OnLand;
    [HideInInspector]
    public bool DontRunChildTrigger;

    private void Awake()
    {
        Data = FindObjectOfType<Refrences>();
        anim = GetComponent<Animator> ();
        Rig = GetComponentInChildren<AIRig>();
    }

    private void Update()
    {
         // RandomNumber starts at 0, so until a path is picked the land check measures to
         // RunningPoints[0].
         if(OnLand &&  Vector3.Distance(transform.position, Data.RunningPoints[RandomNumber].transform.position) < 2f)
         {
            GenrateRandomPath();
         }
    }

    void OnCollisionEnter(Collision collide)
    {
        if (collide.gameObject.CompareTag("Water"))
        {
            anim.SetBool("Swim", true);
            GenrateRandomPath();
            // The UnderAttack memory item is set true on every Water contact; nothing in this
            // class sets it back.
            Rig.AI.WorkingMemory.SetItem<bool>("UnderAttack", true);
        }

        if (collide.gameObject.CompareTag("Land"))
        {
            anim.SetBool("Swim", false);
            Rig.AI.WorkingMemory.SetItem<bool>("OnLand", true);
            OnLand = true;
        }
    }

    public void GenrateRandomPath()
    { 
        // The int overload of Random.Range excludes the upper bound, so with 5 points the index
        // runs 0 to 4; an empty array gives 0 and the lookup throws.
        RandomNumber = Random.Range(0, Data.RunningPoints.Length);
        Rig.AI.WorkingMemory.SetItem("Target", Data.RunningPoints[RandomNumber]);
    }
  
    private void OnTriggerEnter(Collider Collide)
    {
      if(Collide.CompareTag("Player"))
        {
            DontRunChildTrigger = true;
        }
    }

    private void OnTriggerExit(Collider Collide)
    {
        if (Collide.CompareTag("Player"))
        {
            DontRunChildTrigger = false;
        }
    }

}
