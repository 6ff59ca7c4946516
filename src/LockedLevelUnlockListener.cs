using UnityEngine;

// The locked-level popup that the level-fail Skip opens: btn_Unlock spends 50 coins on the next level
// (and starts it when the skip came from gameplay), btn_Cancel closes it and goes back to the previous state
public class LockedLevelUnlockListener : MonoBehaviour
{
	public void BtnOnClick ()
	{
		if (name.Equals ("btn_Unlock")) {
			UserPrefs.totalCoins -= 50;
			UserPrefs.unlockLevelsArrays [UserPrefs.currentEpisode - 1]++;
			UserPrefs.Save ();
			if (Variables.isLevelSkippedFromGameplay) {
				Variables.isLevelSkippedFromGameplay = false;
				FindObjectOfType<LevelFailListener> ().NextLevel ();
			}
		} else if (name.Equals ("btn_Cancel")) {
			Destroy (GameObject.FindWithTag ("LockedLevelUnlock"));
			SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND, SingeltonBase<GameManager>.Instance.GetPreviousGameState ());
		}
	}
}
