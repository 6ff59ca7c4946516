/*
 * Backs the level settings panel, where each button carrying this script is told apart by its
 * GameObject name. A click plays the button sound, toggles one saved preference and updates the
 * matching sprite. Sprites come from a ReferenceScript found by the Referrer tag, or from a
 * Referrer prefab loaded from Resources when none is found. Close destroys the panel and returns
 * the GameManager to its previous game state.
 */
using UnityEngine;
using UnityEngine.UI;
public class LevelSettingsListener : MonoBehaviour
{
  private GameObject btnMusic;
  private GameObject btnSound;
  ReferenceScript references;
  // Use this for initialization
  void Start()
  {
    btnMusic = GameObject.FindWithTag("btnMusic");
    btnSound = GameObject.FindWithTag("btnSound");

    // Without an active Referrer-tagged object, a new one is instantiated from Resources, so
    // references is set on both paths.
    if (GameObject.FindWithTag("Referrer") == null) {
      GameObject refObj = (GameObject)Instantiate(Resources.Load("Referrer"));
      references = refObj.GetComponent<ReferenceScript>();
    } else {
      references = GameObject.FindWithTag("Referrer").GetComponent<ReferenceScript>();
    }

    // Only the SoundToggle instance enables the submenu background and syncs the sound sprite:
    // press when sound is off, up when it is on.
    if (gameObject.name.Equals("SoundToggle")) {
      SingeltonBase<SubMenuManager>.Instance.EnableBackground();
      if (!UserPrefs.isSound) {
        btnSound.GetComponent<Image>().sprite = references.GetSprite("settings-btn-press");
      } else {
        btnSound.GetComponent<Image>().sprite = references.GetSprite("settings-btn-up");
      }
    }
  }

  public void BtnOnClick() {
    if (name.Equals("SoundToggle")) {
      SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND);
      SetSound();
    }
    else if(name.Equals("MusicToggle")) {
      SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND);
      SetMusic();
    }
    else if(name.Equals("RecordingToggle")) {
	  SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND);
      SetRecording();
    }
    else if (name.Equals("btn_Cancel")) {
      Close();
    }
  }

  /// <summary>
  /// Each toggle flips its flag, swaps the sprite to match and sends the matching mute or unmute
  /// state, then saves; Start must have run first so btnSound and references are set.
  /// </summary>
  public void SetSound() {
    if (UserPrefs.isSound) {
      UserPrefs.isSound = false;
      btnSound.GetComponent<Image>().sprite = references.GetSprite("settings-btn-press");
      SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.MUTESOUND);
    } else {
      UserPrefs.isSound = true;
      btnSound.GetComponent<Image>().sprite = references.GetSprite("settings-btn-up");
      SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.UNMUTESOUND);
    }
    UserPrefs.Save();
  }

  public void SetMusic() {
    if (UserPrefs.isMusic) {
      UserPrefs.isMusic = false;
      btnMusic.GetComponent<Image>().sprite = references.GetSprite("music-off");
      SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.MUTEMUSIC);
    } else {
      UserPrefs.isMusic = true;
      btnMusic.GetComponent<Image>().sprite = references.GetSprite("music-on");
      SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.UNMUTEMUSIC);
    }
    UserPrefs.Save();
  }

  public void SetRecording() {
    if(UserPrefs.recordEnabled) {
      UserPrefs.recordEnabled = false;
    } else {
      UserPrefs.recordEnabled = true;
    }
    UserPrefs.Save();
  }

  public void Close() {
    Destroy(GameObject.FindWithTag("LevelSettings"));
    Resources.UnloadUnusedAssets();
    SingeltonBase<GameManager>.Instance.ChangeState(
        GameManager.SoundState.BUTTONCLICKSOUND,
        SingeltonBase<GameManager>.Instance.GetPreviousGameState());
  }
}
