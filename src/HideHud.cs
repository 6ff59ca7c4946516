/*
 * Turns off the object tagged Hud when hidehud runs.
 */
using UnityEngine;

public class HideHud : MonoBehaviour {

	void Start () {
    }

    void hidehud() {
        GameObject.FindWithTag("Hud").gameObject.SetActive(false);
    }
}
