using UnityEngine;

// The out-of-coins popup that the level-fail Skip opens: its close button goes back to the previous state
public class OutOfCoinsListener : MonoBehaviour
{
	public void BtnOnClick ()
	{
		Destroy (GameObject.FindWithTag ("OutOfCoins"));
		SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND, SingeltonBase<GameManager>.Instance.GetPreviousGameState ());
	}
}
