/*
 * Makes a hint button pulse with a scale punch every five seconds, and hides or shows it through
 * its CanvasGroup.
 */
using UnityEngine;

public class HintBtnScript : MonoBehaviour
{
	CanvasGroup btnCG;
	public HintBtnScript ()
	{


	}
	void Start ()
	{
		btnCG = gameObject.GetComponent<CanvasGroup> ();
		StartAnimating();
	}
	//Animating
	private void StartAnimating ()
	{
		Invoke ("StartAnimating", 5.0f);
		iTween.PunchScale (gameObject, new Vector3 (1.3f, 1.3f, 1.3f), 2.0f);
		
	}
	//Hide panel
	public void HidePanel ()
	{
		// Zero alpha alone would still take clicks, so interactable and blocksRaycasts are cleared
		// too.
		btnCG.alpha = 0;
		btnCG.interactable = false;
		btnCG.blocksRaycasts = false;
	}
	//ShowPanel
	public void ShowPanel ()
	{
		btnCG.alpha = 1;
		btnCG.interactable = true;
		btnCG.blocksRaycasts = true;
	}
}
