/*
 * Handles the mode selection menu, and every button plays the click sound first. Free mode opens
 * once the first entry of unlockLevelsArrays exceeds 6 (7 opens it, 6 does not), which also hides
 * the lock image; otherwise a video ad confirmation prefab is shown. Career mode logs a design
 * event and moves to the next menu, and back returns to the previous one.
 */
using UnityEngine;
using UnityEngine.UI;

public class ModeSelection : MonoBehaviour
{

  public Image freemode_lock_image;

  // Use this for initialization
  void Awake()
  {
    if (UserPrefs.unlockLevelsArrays[0] > 6) {
      freemode_lock_image.enabled = false;
    }
  }

  // Update is called once per frame
  void Update()
  {

  }

  public void onFreeModeBtnClick()
  {
    SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND);

    if (UserPrefs.unlockLevelsArrays[0] > 6)
     {
      Variables.currentModeType = Variables.ModeType.FREEMODE;
      SingletonForScripts<RewardManager>.Instance.unlockFreeMode();
    }
    else
    {
      Instantiate(Resources.Load("uGUIMenus/VideoAdConfirmation"));
    }
  }

  public void onCareerModeBtnClick()
  {
    SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND);

    SingeltonBase<GAManager>.Instance.LogDesignEvent("ModeSelection:CareerMode");
    Variables.currentModeType = Variables.ModeType.CAREERMODE;
    SingeltonBase<MenuManager>.Instance.SwitchNextMenu();
  }

  public void onBackBtnClick()
  {
    SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND);
    SingeltonBase<MenuManager>.Instance.SwitchPreviousMenu();
  }
}
