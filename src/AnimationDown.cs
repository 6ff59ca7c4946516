/*
 * Slides the object vertically with iTween: it moves in from y 1 on start unless it is named
 * AnimalDescriptionPanel, and moves out to y 3 when CloseAnimate is called.
 */
using UnityEngine;
/*
 * Desc: More movement animation
 */
public class AnimationDown : MonoBehaviour 
{

	private void Start()
	{
		if(this.gameObject.name != "AnimalDescriptionPanel")
		{
			this.OpenAnimate();
		}
	}

    public void OpenAnimate()
    {
        iTween.MoveFrom(this.gameObject, iTween.Hash("y", 1f, "time", 2f));
    }

	public void CloseAnimate()
	{
		iTween.MoveTo(this.gameObject, iTween.Hash("y", 3f, "time", 2f));
	}
}
