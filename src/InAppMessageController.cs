/*
 * Shows one of two purchase messages depending on Variables.isBtnRestoreSource. The cancel handler
 * destroys the whole message object.
 */
using UnityEngine;
using UnityEngine.UI;

public class InAppMessageController : MonoBehaviour {

	public Text inapptext;
	// Use this for initialization
	void Awake () {
	
		if(Variables.isBtnRestoreSource)
		{
			inapptext.text = "You have nothing restore";
		}
		else
		{
			inapptext.text = "You have already purchased this product. Press restore";

		}

	}

	public void onCancelBtnClick()
	{
		Destroy (gameObject);
	}
}
