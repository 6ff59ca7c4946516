using UnityEngine;

public class EnemyBO
{
	//the different types and their numbers (NULL is for empty list)
	public enum Enemies {Null,Shark, KillerWhale, JellyFish};
	public string  enemyName;
	public Vector3 enemyPosition;
	public Quaternion  enemyRotation;

	//will construct null enemy
	public EnemyBO()
	{
        // A null name marks the empty entry, like Enemies.Null.
        enemyName = null;
        enemyPosition = Vector3.zero;
        enemyRotation = Quaternion.identity;
	}
	
	//will construct an EnemyBo based on the name of an enemy
	public EnemyBO(string name)
	{
		// The name is stored as given and is not checked against Enemies.
		this.enemyName = name;
                enemyPosition = Vector3.zero;
        enemyRotation = Quaternion.identity;
	}

}
