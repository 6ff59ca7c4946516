using UnityEngine;

public class NoMoreAds : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

  public void OnBtnCancel()
  {
    // Cancel always goes to level selection, not the previous state, then removes the popup by
    // tag.
    SingeltonBase<GameManager>.Instance.ChangeState(
        GameManager.SoundState.BUTTONCLICKSOUND,
        GameManager.GameState.LEVELSELECTIONMENU);
    Destroy(GameObject.FindGameObjectWithTag("NoMoreAds"));
  }
}
