using UnityEngine;

// The scene's points that land animals run between
public class Refrences : MonoBehaviour
{
	public GameObject[] RunningPoints;
}
