using UnityEngine;
using UnityEngine.UI;

// The level-selection menu: one button a level of the episode (btn_Level1 .. btn_Level18), each with this
// script; an unlocked level's button starts its round with its mission
public class LevelSelectionListener : MonoBehaviour
{
	void Start ()
	{
		// a locked level's button can't be tapped
		GetComponent<Button> ().interactable = Level () < UserPrefs.unlockLevelsArrays [UserPrefs.currentEpisode - 1];
	}

	public void BtnOnClick ()
	{
		UserPrefs.currentLevel = Level ();
		LevelCompleteListener.setMissionType ();
		SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.LOADING);
		StartCoroutine (SingeltonBase<MenuManager>.Instance.LoadScene (1f));
	}

	// the 0-based level the button's name gives: btn_Level1 is level 0
	int Level ()
	{
		return int.Parse (name.Substring ("btn_Level".Length)) - 1;
	}
}
