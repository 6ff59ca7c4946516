/*
 * Re-creates removed enemies after a delay, at the position and rotation they had. A caller passes
 * an EnemyBO to saveEnemyTransform, which queues a copy of its name, position and rotation and
 * schedules enemySpawnCheck. Each check dequeues the oldest entry, and spawnEnemy picks prefabs by
 * matching text in the name.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class SpawnManager : MonoBehaviour {
	public GameObject shark;
	public GameObject Dolphin;
	public GameObject Female_diver;
	public GameObject Male_diver;
	public GameObject Male_Swimmer;
	public GameObject Sardine;
	public GameObject Tropical;
    public GameObject Boss;

	private Queue<EnemyBO> enemySpawnPool;//instancePool
	private EnemyBO tempEnemyObject;

	/// <summary>
	/// Delay in seconds before a queued enemy reappears; Awake sets it to 2.
	/// </summary>
	private int enemySpawnInterval;//minTime
	private float enemySpawnTimeStamp;//nextCheckTime

	// Use this for initialization
	void Awake () 
	{
		enemySpawnPool = new Queue<EnemyBO>();
		tempEnemyObject = new EnemyBO();
		enemySpawnTimeStamp = Time.time;
		enemySpawnInterval = 2;
	}

	void enemySpawnCheck()
	{
		if(enemySpawnPool.Count > 0)
		{
			spawnEnemy(enemySpawnPool.Dequeue());
		}
	}

	public void saveEnemyTransform(EnemyBO enemy)
	{
		// Builds a fresh entry holding only the name, position and rotation.
		tempEnemyObject = new EnemyBO(enemy.enemyName);
		tempEnemyObject.enemyPosition = enemy.enemyPosition;
		tempEnemyObject.enemyRotation = enemy.enemyRotation;

		enemySpawnPool.Enqueue(tempEnemyObject);
		// Each save schedules exactly one check, so pending checks and queued entries stay paired
		// one to one.
		Invoke("enemySpawnCheck", enemySpawnInterval);
	}

	void spawnEnemy(EnemyBO enemy)
	{
		// These are separate ifs and Contains is case-sensitive. A name matching no key spawns
		// nothing, while a name containing several keys spawns one of each.
		if (enemy.enemyName.Contains ("Shark")) {
			Instantiate (shark, enemy.enemyPosition, enemy.enemyRotation);
		}

		if (enemy.enemyName.Contains ("Dolphin")) {
            Instantiate (Dolphin, enemy.enemyPosition, enemy.enemyRotation);
		}

		if (enemy.enemyName.Contains ("Female_diver")) {
            Instantiate (Female_diver, enemy.enemyPosition, enemy.enemyRotation);
		}

		if (enemy.enemyName.Contains ("Male_diver")) {
			Instantiate (Male_diver, enemy.enemyPosition, enemy.enemyRotation);
		}

		if (enemy.enemyName.Contains ("Male_Swimmer")) {
			Instantiate (Male_Swimmer, enemy.enemyPosition, enemy.enemyRotation);
		}

		if (enemy.enemyName.Contains ("Sardine")) {
			Instantiate (Sardine, enemy.enemyPosition, enemy.enemyRotation);
		}

		if (enemy.enemyName.Contains ("Tropical")) {
			Instantiate (Tropical, enemy.enemyPosition, enemy.enemyRotation);
		}

        if (enemy.enemyName.Contains ("Boss")) {
            Instantiate (Boss, enemy.enemyPosition, enemy.enemyRotation);
        }
	}
}
