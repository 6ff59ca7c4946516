// Stand-in for the Easy Mobile Joystick asset (not available here): written from its callers here,
// it holds the stick's position, which the host sets from its touch input.
using UnityEngine;

public class EasyMobileJoystick : MonoBehaviour
{
	public Vector2 position;
}
