/*
 * Makes the object bob vertically with iTween. Awake calls moveDown, and moveDown and moveUP each
 * schedule the other 2.9 seconds later. This loop runs until a collider tagged
 * PlayerDetectionSphere leaves the trigger.
 */
using UnityEngine;



public class IdleTransformation : MonoBehaviour {

	Transform objectTransform;

	float verticalDisplacement;
	float displacementTime;
	bool isActive;


	void Awake() {

		objectTransform = transform;
	    verticalDisplacement = 5f;
		displacementTime = 5f;
		isActive = false;
		//---call downwards displacement---//
		moveDown ();
	}

	
	void moveDown() {


		// The target is 5 units below the position at the moment of this call, reached over 5
		// seconds.
		iTween.MoveTo (gameObject, new Vector3(objectTransform.position.x , objectTransform.position.y - verticalDisplacement, objectTransform.position.z), displacementTime);
		Invoke ("moveUP", 2.9f);

	}

	
	void moveUP() {

		iTween.MoveTo(gameObject, new Vector3(objectTransform.position.x , objectTransform.position.y + verticalDisplacement, objectTransform.position.z), displacementTime);
		Invoke ("moveDown", 2.9f);
		
	}



	void OnTriggerEnter(Collider obj)
	{
		if (obj.CompareTag("PlayerDetectionSphere")) 
		{
			
		}
	}
	
	void OnTriggerExit(Collider obj)
	{
		if (obj.CompareTag("PlayerDetectionSphere")) 
		{

			// CancelInvoke with no arguments drops every pending Invoke on this component, which
			// breaks the moveDown/moveUP chain.
			CancelInvoke();

		}
	}
}
