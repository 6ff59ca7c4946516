// Stand-in for the standard assets' SmoothFollow camera script (not available here): written from its
// callers here, it keeps the camera behind the target along its yaw, height above it, looking at it.
using UnityEngine;

namespace UnityStandardAssets.Utility
{
	public class SmoothFollow : MonoBehaviour
	{
		public Transform target;
		public float distance = 10f;		// behind the target
		public float height = 5f;			// above the target
		public float rotationDamping = 3f;
		public float heightDamping = 2f;

		void LateUpdate ()
		{
			if (!target)
				return;
			// Eases the camera's yaw (the short way round) and height toward the target's
			float yaw = transform.eulerAngles.y;
			float turn = (target.eulerAngles.y - yaw) % 360f;
			if (turn > 180f)
				turn -= 360f;
			else if (turn < -180f)
				turn += 360f;
			yaw += turn * Mathf.Clamp01 (rotationDamping * Time.deltaTime);
			float y = Mathf.Lerp (transform.position.y, target.position.y + height, heightDamping * Time.deltaTime);
			Vector3 position = target.position - Quaternion.Euler (0f, yaw, 0f) * Vector3.forward * distance;
			position.y = y;
			transform.position = position;
			transform.LookAt (target);
		}
	}
}
