using UnityEngine;

// Holds the background shown behind the sub-menus
public class SubMenuManager : SingeltonBase<SubMenuManager>
{
	public GameObject background;

	public void EnableBackground()
	{
		background.SetActive(true);
	}
}
