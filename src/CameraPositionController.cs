using UnityEngine;

// On the "Manager" object: the joystick to hide on pause and the camera's return to the player
public class CameraPositionController : MonoBehaviour
{
	public GameObject joystickHide;

	// the camera follows the player's EmptyBody2 again
	public void ResetCamera()
	{
		Transform player = GameObject.FindWithTag("Player").transform;
		Camera.main.GetComponent<UnityStandardAssets.Utility.SmoothFollow>().target = player.Find("EmptyBody2");
	}
}
