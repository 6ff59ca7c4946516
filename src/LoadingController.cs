using UnityEngine;

// On the object tagged "Loading": shows the loading panel while a scene loads
public class LoadingController : MonoBehaviour
{
	public GameObject loadingPanel;

	public void showLoadingScreen()
	{
		loadingPanel.SetActive(true);
	}
}
