/*
 * Handles clicks on the hint dialog's buttons, choosing the action by the GameObject's name.
 * Buying spends 2 gems for 3 hints, saves, and refreshes the counter label found in Start; without
 * enough gems a store purchase starts instead.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public class HintMenuListener : MonoBehaviour
{
	GameObject hintCounter;

	public HintMenuListener ()
	{

	}

	// Use this for initialization
	void Start ()
	{
		// Looked up once by tag, so the tagged label must exist when this starts or the counter
		// update after a buy has nothing to write to.
		hintCounter = GameObject.FindWithTag ("lbl_HintCount");
	}
	#region ON Click Event of Button
	/// <summary>
	/// Called when a button is clicked
	/// </summary>
	public void BtnOnClick ()
	{
		if (name.Equals ("btn_Buy")) {

			SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND);
			// Example: with 5 gems a buy leaves 3 gems and adds 3 hints; with 1 gem nothing is
			// spent and the store purchase opens.
			if (UserPrefs.totalGems >= 2) {
				UserPrefs.totalGems -= 2;
				UserPrefs.hints += 3;
				UserPrefs.Save ();
				hintCounter.GetComponent<Text> ().text = UserPrefs.hints.ToString ();
				Close ();
			} else {
				SingeltonBase<GameManager>.Instance.PurchasePackage ("com.brilaro.mermaid.coins6500");
			}


		} else if (name.Equals ("btn_Cancel") || name.Equals ("btn_No")) {
			SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND);
			Close ();
		}
	}

	/// <summary>
	/// Picks a store package by the first threshold the amount fits; for example 10 passes the 8
	/// check and lands in the 35 bracket.
	/// </summary>
	private void PurchasePackage (int requiredCoins)
	{
		if (requiredCoins <= 0) {//User have more then enough ingame coins to unlock the item
			SingeltonBase<GameManager>.Instance.PurchasePackage ("com.brilaro.mermaid.coins2000");//Purchase the coin2k package
		} else if (requiredCoins <= 8) {
			SingeltonBase<GameManager>.Instance.PurchasePackage ("com.brilaro.mermaid.coins2500gems8");
		} else if (requiredCoins <= 0) {
			SingeltonBase<GameManager>.Instance.PurchasePackage ("com.brilaro.mermaid.coins6500");
		} else if (requiredCoins <= 35) {
			SingeltonBase<GameManager>.Instance.PurchasePackage ("com.brilaro.mermaid.gems35");
		} else if (requiredCoins <= 45) {
			SingeltonBase<GameManager>.Instance.PurchasePackage ("com.brilaro.mermaid.coins7500gems45");
		} else if (requiredCoins <= 45) {
			SingeltonBase<GameManager>.Instance.PurchasePackage ("com.brilaro.mermaid.vgpseatreasure");
		}
	}

	private void Close ()
	{
		// Closing only frees unused assets; this method itself neither hides nor destroys the
		// dialog.
		Resources.UnloadUnusedAssets ();
	}
	#endregion
}
