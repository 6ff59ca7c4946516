/*
 * Eases the scene object named EmptyBody2 toward a fixed attack offset while ChangeEmptyBody is
 * true, and back to its starting local position otherwise; Player clears the flag when forward
 * swimming starts.
 */
using UnityEngine;

public class AttackingPositionController : MonoBehaviour {

    Vector3 emptyBodyAttackingPosition;
    Vector3 emptyBodyOriginalPosition;

    GameObject emptyBody;
    [Header("[To get enemy in front of player during attack]")]
    public Transform[] AttackingPositions;


    bool changeEmptyBody = false;

    public bool ChangeEmptyBody
    {
        set { changeEmptyBody = value; }
        get { return changeEmptyBody; }
    }

    // Use this for initialization
    void Start () {
        emptyBody = GameObject.Find("EmptyBody2");
        // Captured once, so the return target is wherever the object sat at Start.
        emptyBodyOriginalPosition = emptyBody.transform.localPosition;
        emptyBodyAttackingPosition = new Vector3(-0.5f, 7.1f, -4.2f);
    }
	
	// Update is called once per frame
	void Update () {
        if (changeEmptyBody)
        {
            // Each frame closes a fraction of the gap (about 3% at 60 fps), so motion slows as it
            // nears the target.
            if (emptyBody.transform.localPosition != emptyBodyAttackingPosition)
                emptyBody.transform.localPosition = Vector3.Lerp(emptyBody.transform.localPosition, emptyBodyAttackingPosition, Time.deltaTime * 2f);
        }
        else
        {
            if (emptyBody.transform.localPosition != emptyBodyOriginalPosition)
                emptyBody.transform.localPosition = Vector3.Lerp(emptyBody.transform.localPosition, emptyBodyOriginalPosition, Time.deltaTime * 2f);
        }
    }
}
