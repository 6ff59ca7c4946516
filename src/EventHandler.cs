using UnityEngine;
using UnityEngine.UI;

//the HUD: up, down and jump buttons, the player health bar, pause and the mission kill counter
public class EventHandler : MonoBehaviour {

	//HUD buttons and health bar, set in the scene
	public Button ButtonUp, ButtonDown, jumpBtn;
	public Image healthBar;

	//player health, 1 is full
	private float health = 1f;

	//time of the last hit taken by the player
	private float hitTimeStamp;

	//references to the player scripts
	private RotatePlayerUpDown rotatePlayer;
	private PlayerController playerController;

	void Start ()
	{
		GameObject player = GameObject.FindWithTag ("Player");
		rotatePlayer = player.GetComponent<RotatePlayerUpDown> ();
		playerController = player.GetComponent<PlayerController> ();
	}

	void Update ()
	{
		//hide the health bar 3 seconds after the last hit
		if (healthBar.gameObject.activeSelf && Time.time > hitTimeStamp + 3f) {
			healthBar.gameObject.SetActive (false);
		}
	}

	public void reduceHealth(float healthDecrement)
	{
		health -= healthDecrement;
		updateHealthBar ();
	}

	public bool isPlayerDead()
	{
		return health <= 0;
	}

	public void setPlayerHealth(int currentHealth, int totalHealth)
	{
		health = (float)currentHealth / totalHealth;
		updateHealthBar ();
	}

	public void updateHealthBar()
	{
		healthBar.fillAmount = health;
	}

	public void showPlayerHealthBar()
	{
		healthBar.gameObject.SetActive (true);
	}

	public void setPlayerHitTimeStamp()
	{
		hitTimeStamp = Time.time;
	}

	//jump only from the surface
	public void setJumpButtonStatus()
	{
		jumpBtn.interactable = rotatePlayer.isOnSurface;
	}

	public void OnJumpBtnClick()
	{
		rotatePlayer.Jump = true;
		rotatePlayer.JumpUp = true;
		playerController.JumpAttack ();
		SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.JUMPSPLASHSOUND);

		//rise, then fall for as long back to the surface
		float riseDuration = 0.5f;
		Invoke ("fallDown", riseDuration);
		rotatePlayer.Invoke ("setJump", riseDuration * 2);
	}

	void fallDown()
	{
		rotatePlayer.JumpUp = false;
	}

	public void HideHud(bool show, float alpha)
	{
		CanvasGroup hudCG = GetComponent<CanvasGroup> ();
		hudCG.alpha = alpha;
		hudCG.interactable = show;
		hudCG.blocksRaycasts = show;
	}

	public void StopEverything()
	{
		CancelInvoke ();
	}

	public void OnPauseBtnClick()
	{
		// the HUD hides behind the pause menu; its Resume shows it again
		HideHud (false, 0);
		SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.PAUSEMENU);
	}

	//count a kill: every kill in free mode, only the mission's kind in career mode
	public void updateKillCount(Constants.LevelType killType)
	{
		if (Variables.currentModeType.Equals (Variables.ModeType.FREEMODE)) {
			Variables.killCount++;
		} else if (killType == Constants.currentLevelType) {
			Variables.killCount++;
			//mission complete once the target is reached
			if (Variables.killCount == Variables.currentMissionCount) {
				SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.NONE, GameManager.GameState.LEVELCOMPLETE);
			}
		}
	}
}
