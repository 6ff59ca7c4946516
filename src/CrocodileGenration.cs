/*
 * Moves the Player-tagged object to the spawn transform chosen by the current level index. It
 * takes the spawn's X and Z but keeps the player's own height, and turns the player to the spawn's
 * yaw.
 */
using UnityEngine;

public class CrocodileGenration : MonoBehaviour
{
    public Transform[] CrocodilePositionPerLevel;
    private Transform Player;
    public Transform Parent;

    void Awake()
    {
        Player = GameObject.FindGameObjectWithTag("Player").transform;
        // Unparents every child of Parent, leaving each one at its current world position.
        Parent.DetachChildren();
    }

    void Start()
    {
        // UserPrefs.currentLevel indexes the array directly, so it must be below
        // CrocodilePositionPerLevel.Length; level 2 uses the third transform.
        Player.position = new Vector3(CrocodilePositionPerLevel[UserPrefs.currentLevel].position.x, Player.position.y, CrocodilePositionPerLevel[UserPrefs.currentLevel].position.z);
        Player.rotation = Quaternion.Euler(Player.rotation.x, CrocodilePositionPerLevel[UserPrefs.currentLevel].eulerAngles.y, Player.rotation.z);
    }


    void Update()
    {

    }


}
