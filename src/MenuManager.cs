using UnityEngine;
using System.Collections;

// Shows the menu scene's menus one at a time and starts a round
public class MenuManager : SingeltonBase<MenuManager>
{
	public GameObject[] menus;					//	the menus in the order they are shown
	public bool isVehicleMenuPresent;
	int currentMenu;

	// shows the first menu only
	public void StartMenu()
	{
		currentMenu = 0;
		for (int i = 0; i < menus.Length; i++)
			menus[i].SetActive(i == 0);
	}

	public void SwitchNextMenu()
	{
		ShowMenu(currentMenu + 1);
	}

	public void SwitchPreviousMenu()
	{
		ShowMenu(currentMenu - 1);
	}

	void ShowMenu(int index)
	{
		menus[currentMenu].SetActive(false);
		currentMenu = index;
		menus[currentMenu].SetActive(true);
	}

	// after the delay, clears the round and loads the gameplay scene
	public IEnumerator LoadScene(float delay)
	{
		yield return new WaitForSeconds(delay);
		Variables.Reset();
		SingeltonBase<GameManager>.Instance.ChangeState(GameManager.GameState.GAMEPLAY);
		Application.LoadLevel("Killer_Whale_Sim2");
	}
}
