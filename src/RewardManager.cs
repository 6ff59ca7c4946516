using UnityEngine;

// Hands out rewards: free mode
public class RewardManager : SingletonForScripts<RewardManager>
{
	// starts a free-mode round
	public void unlockFreeMode()
	{
		SingeltonBase<GameManager>.Instance.ChangeState(GameManager.GameState.LOADING);
		StartCoroutine(SingeltonBase<MenuManager>.Instance.LoadScene(1f));
	}
}
