/*
 * Base for creatures and boats: subclasses cache their own object, transform and rigidbody through
 * initializeComponents or initializeBoatsComponents, find the player with getPlayer, and supply
 * movement by overriding the empty navigate.
 */
using UnityEngine;
using Action = SharkActionManager.Action;
using System;
using RAIN.Core;

public class NPC : MonoBehaviour {

	/*============================================================
	 *																				   General
	 *============================================================*/

	protected GameObject NPCObject;
	protected Transform NPCTransform;
	protected Rigidbody NPCRigidbody;
    protected NPCAnimation NPCAnim;

	protected GameObject playerObject;
	protected Transform playerTransform;

	public virtual void navigate(){}

	protected void initializeComponents() {
		NPCObject = gameObject;
		NPCTransform = transform;
		NPCRigidbody = GetComponent<Rigidbody> ();
        // Only this setup wraps the Animator, so boats initialized below get no NPCAnimation from
        // it.
        NPCAnim = new NPCAnimation (GetComponent<Animator>());
	}

	protected void initializeBoatsComponents() {
		NPCObject = gameObject;
		NPCTransform = transform;
		NPCRigidbody = GetComponent<Rigidbody> ();
	}

	protected void getPlayer() {
		// Expects an object tagged Player to exist, since its transform is read straight away.
		playerObject = GameObject.FindWithTag ("Player");
		playerTransform = playerObject.transform;
	}

    public NPCAnimation getNPCAnimation() {
        return NPCAnim;
    }

	// Shared by every creature eaten or killed and every boat destroyed: the HUD counts it, the
	// scene's SpawnManager (if any) respawns it later, and it is removed.
	protected void removeNPC(Constants.LevelType killType) {
		GameObject.FindWithTag ("Hud").GetComponent<EventHandler> ().updateKillCount (killType);
		SpawnManager spawnManager = FindObjectOfType<SpawnManager> ();
		if (spawnManager) {
			// The record keeps the name plus the position and rotation at death, read before
			// Destroy below.
			EnemyBO enemy = new EnemyBO (name);
			enemy.enemyPosition = transform.position;
			enemy.enemyRotation = transform.rotation;
			spawnManager.saveEnemyTransform (enemy);
		}
		Destroy (gameObject);
	}
}
