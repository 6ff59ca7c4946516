using UnityEngine;
/// <summary>
/// This script starts the main menu and its sounds
/// </summary>
public class SwitchScene : MonoBehaviour
{
	//if started then menu is activated
	void Start ()
	{
		// Runs once when this scene object starts. It opens the menu, then switches to the menu
		// sound set.
		SingeltonBase<MenuManager>.Instance.StartMenu ();
		SingeltonBase<SoundManager>.Instance.setGameLevelSounds(GameManager.SoundState.MENUSOUND);

	}


}
