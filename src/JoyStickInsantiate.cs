using UnityEngine;

public class JoyStickInsantiate: MonoBehaviour {

	
	//----- This script will be attached to an empty object and have drag and drop actions attached to it.
	
	
	void Update () 
	{
		
		if (Input.touchCount > 0) 
		{
				
				if(Input.GetTouch(0).phase.Equals(TouchPhase.Began))
				{
					// Spawns the prefab at the first touch's screen position. The prefab must sit
					// in a Resources folder under this name.
					Instantiate(Resources.Load("Single Joystick"), new Vector3(Input.GetTouch(0).position.x,Input.GetTouch(0).position.y,0), Quaternion.identity);
					
				}
		
		}
		
		if (Input.touchCount > 0) 
		{
			
			if(Input.GetTouch(0).phase.Equals(TouchPhase.Ended))
			{
				
				// Only one tagged object is found and removed per release, so the prefab must
				// carry this tag.
				GameObject joyStickDestroy = GameObject.FindWithTag("Single Joystick");
				
				if(joyStickDestroy != null)
				{
					
					Destroy (joyStickDestroy.gameObject);
					
				}
				
			}
			
		}


    }
}
