using UnityEngine;

// On the "Manager" object: stops gameplay time
public class PauseResume : MonoBehaviour
{
	public void pauseGame()
	{
		Time.timeScale = 0;
	}
}
