/*
 * Raises TriggeredLand when this object's trigger meets a Land-tagged collider.
 * PlayerIsOnLandOrWater clears the flag and sets timer back to 3 whenever the player touches
 * Water.
 */
using UnityEngine;

public class CrocodileJumpOnBeach : MonoBehaviour
{
    Transform Crocodile;
    public bool TriggeredLand;
    [HideInInspector]
    public float timer;
    bool JustOnce;
    CharacterController PlayerCharacterController;
    Player PlayerObj;
    MeshCollider Water1Collider;
    
    void Start()
    {
        // Resets the global time scale, so a scene entered while time was stopped runs at normal
        // speed.
        Time.timeScale = 1;
        timer = 1;
        Water1Collider = GameObject.FindGameObjectWithTag("Water1").GetComponent<MeshCollider>();
       
        PlayerObj = FindObjectOfType<Player>();
      
        Crocodile = GameObject.FindGameObjectWithTag("Player").GetComponent<Transform>();
        PlayerCharacterController = Crocodile.GetComponent<CharacterController>();
        TriggeredLand = false;
    }

    void Update()
    {

    }

    void OnTriggerEnter(Collider collide)
    {
        if (collide.gameObject.CompareTag("Land"))
        {
            // Stays true until Start or outside code clears it; entering a second Land collider
            // changes nothing.
            TriggeredLand = true;
        }
    }

    void OnTriggerExit(Collider collide)
    {

    }
}
