/*
 * Hides the LevelComplete panel by zeroing its CanvasGroup alpha, and disables NewRadar when a
 * Radar-tagged object exists. Yes opens the LevelRateUs prefab. No sets isRatesUS, saves and
 * restores the panel's alpha. Both choices destroy this prompt.
 */
using UnityEngine;
using UnityEngine.UI;

public class RateUsConfirmationListener : MonoBehaviour
{

  void Awake()
  {
    if (GameObject.FindGameObjectWithTag("LevelComplete"))
    {
      GameObject.FindGameObjectWithTag("LevelComplete").GetComponent<CanvasGroup>().alpha = 0f;
    }
  }
  // Use this for initialization
  void Start()
  {
    if (GameObject.FindWithTag("Radar")) {
      FindObjectOfType<NewRadar>().enabled = false;
    }
  }

  // Update is called once per frame
  void Update()
  {
  }

  public void onBtnYes()
  {
    Instantiate(Resources.Load("uGUIMenus/LevelRateUs"));
    Destroy(gameObject);
  }

  public void onBtnNo()
  {
    UserPrefs.isRatesUS = true;
    UserPrefs.Save();
    if (GameObject.FindGameObjectWithTag("LevelComplete"))
    {
      GameObject.FindGameObjectWithTag("LevelComplete").GetComponent<CanvasGroup>().alpha = 1f;
    }


    Destroy(gameObject);
  }
}
