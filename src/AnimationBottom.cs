/*
 * Slides the object in on start, with iTween moving it from a y of 100 to its placed position over
 * one second.
 */
using UnityEngine;

public class AnimationBottom : MonoBehaviour
{

	// Use this for initialization
	public AnimationBottom ()
	{
	}
	void Start ()
	{
		if (SingeltonBase<GameManager>.Instance.GetCurrentGameState () == GameManager.GameState.LEVELSELECTIONMENU) {
			iTween.MoveFrom (gameObject, iTween.Hash ("y", 100f, "time", 1f));
		} else {
			iTween.MoveFrom (gameObject, iTween.Hash ("y", 100f, "time", 1f));
		}	
	}
}
