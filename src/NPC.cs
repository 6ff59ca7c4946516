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

	/// <summary>
	/// Does nothing unless a subclass overrides it.
	/// </summary>
	public virtual void navigate(){}

	protected void initializeComponents() {
		NPCObject = gameObject;
		NPCTransform = transform;
		NPCRigidbody = GetComponent<Rigidbody> ();
        // Wraps the Animator found on this object; it may be null.
        NPCAnim = new NPCAnimation (GetComponent<Animator>());
	}

	/// <summary>
	/// Leaves NPCAnim unset, so getNPCAnimation returns null for boats.
	/// </summary>
	protected void initializeBoatsComponents() {
		NPCObject = gameObject;
		NPCTransform = transform;
		NPCRigidbody = GetComponent<Rigidbody> ();
	}

	protected void getPlayer() {
		// Throws in the next line if no object is tagged "Player".
		playerObject = GameObject.FindWithTag ("Player");
		playerTransform = playerObject.transform;
	}

    public NPCAnimation getNPCAnimation() {
        return NPCAnim;
    }
}
