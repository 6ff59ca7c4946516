using UnityEngine;
/*
 * Desc: Right movement animation
 */
public class AnimationRight : MonoBehaviour 
{

	void Start () 
	{
        // Slides to x 0.65 over 2 seconds from wherever the panel starts.
        iTween.MoveTo(this.gameObject, iTween.Hash("x", 0.65f, "time", 2f));
	}
}
