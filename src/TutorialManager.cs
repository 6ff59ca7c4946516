using UnityEngine;

// Holds the HUD's tutorial panel
public class TutorialManager : SingletonForScripts<TutorialManager>
{
	public GameObject tutorialPanel;

	// invoked by name once a tutorial step is done
	void HideTutorialPanel()
	{
		tutorialPanel.SetActive(false);
	}
}
