/*
 * Tracks whether the player's CharacterController is touching land or water and switches movement
 * mode to match. Controller collisions set OnWater, send RunActive, WalkActive or SwimActive to
 * this object's scripts, toggle a child splash effect from joystick input and reset the beach
 * trigger. Update then eases the controller's center toward a swimming offset. A Boat hit pins the
 * center lower until BoatHitFalse clears the flag half a second later.
 */
using UnityEngine;

public class PlayerIsOnLandOrWater : MonoBehaviour {

  
    public bool OnWater;
    bool justOnce;
    bool justOnce2;
    bool GoDown;
    float timer;
    float timerForLand;
    Player PlayerObj;
    CharacterController PlayerCharacterController;
    CrocodileJumpOnBeach BeachObject;
    GameObject watereffect;
    EasyMobileJoystick JoysStick;
    public bool isRun;
    public bool boatHit;

    void Start()
    {
        timerForLand = timer = 3.0f;
        PlayerObj = GetComponent<Player>();
        PlayerCharacterController = GetComponent<CharacterController>();
        BeachObject = FindObjectOfType<CrocodileJumpOnBeach>();
        watereffect = transform.Find("Water Fountain Mod").gameObject;
        JoysStick = GameObject.FindGameObjectWithTag("Joystick").GetComponent<EasyMobileJoystick>();
        watereffect.SetActive(false);
    }


    void Update()
    {
        if(OnWater && !boatHit)
        {
            // Lerp with Time.deltaTime * 4 closes that fraction of the remaining gap each frame;
            // at 60 fps that is about 6.7% per frame toward y 1.001.
            PlayerCharacterController.center = Vector3.Lerp(PlayerCharacterController.center, new Vector3(0, 1.001f, 0.2f), Time.deltaTime * 4);
        }


        // While GoDown is false, timer is pinned at 2 from the first frame, overriding the 3 set
        // in Start.
        if (!GoDown)
        {
            timer = 2;
        }

        // While boatHit holds, the lerp above is skipped and the center is set straight to y 0.9
        // every frame.
        if(boatHit)
        {            
                PlayerCharacterController.center = new Vector3(0, 0.9f, 0.2f); 
        }       
    }

    void OnControllerColliderHit(ControllerColliderHit collide)
    {
        // Contacts are ignored outside the GAMEPLAY state, so no flag, message or effect changes
        // then.
        if (GameManager.Instance.GetCurrentGameState() == GameManager.GameState.GAMEPLAY)
        {
            if (collide.gameObject.CompareTag("Land"))
            {
                OnWater = false;
                justOnce = false;
                if (isRun)
                {
                    // SendMessage calls the named method on every script on this GameObject and
                    // logs an error if none has it.
                    this.SendMessage("RunActive");
                }
                else
                {
                    this.SendMessage("WalkActive");
                }

                watereffect.SetActive(false);
            }

            // Runs on each controller move that touches water, so SwimActive is resent and the
            // beach timer is set back to 3 every time.
            if (collide.gameObject.CompareTag("Water"))
            {
                OnWater = true;

                GoDown = false;

                this.SendMessage("SwimActive");
                BeachObject.TriggeredLand = false;
                BeachObject.timer = 3.0f;
                if (!justOnce)
                {
               
                    justOnce = true;
                }
                // The splash shows only while the joystick's y input is non-zero.
                if (JoysStick.position.y != 0)
                {
                    watereffect.SetActive(true);
                }
                else
                {
                    watereffect.SetActive(false);
                }
            }

            // Handled once per GoDown cycle: the Water1 MeshCollider is disabled on first contact,
            // so the controller stops colliding with it, and GoDown stays true until a Water
            // contact clears it.
            if (collide.gameObject.CompareTag("Water1") && !GoDown)
            {
                GoDown = true;
                justOnce = false;
                collide.gameObject.GetComponent<MeshCollider>().enabled = false;

            }

            if (collide.gameObject.CompareTag("Boat"))
            {
                boatHit = true;
                // Each boat contact schedules another BoatHitFalse, so the flag clears 0.5 s after
                // a hit and is set again by the next contact.
                Invoke("BoatHitFalse", 0.5f);
            }
        }
    }

    void BoatHitFalse()
    {
        boatHit = false;
      
    }
}
