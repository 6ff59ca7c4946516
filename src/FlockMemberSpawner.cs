using UnityEngine;

/*
* Desc:  Handles the spawning of Flock Members. Generally invoked the main player is instantiated
*/
public class FlockMemberSpawner : MonoBehaviour 
{
	public Transform[] member_positions; //position of each flock member

	// Use this for initialization
	void Start () 
	{
        spawnMembers();
	}
	
	//Instantiate the flock members
	public void spawnMembers()
	{
		for (int i = 0; i < member_positions.Length; i++) 
		{
			// One prefab per position, loaded as Resources/Player/Flock/Member1, Member2 and so
			// on; each one faces the spawner's rotation.
			Instantiate(Resources.Load("Player/Flock/Member" + (i+1).ToString()), member_positions[i].position, this.transform.rotation);
		}
	}
}
