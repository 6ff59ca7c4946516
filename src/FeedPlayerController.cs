using UnityEngine;

/*
 * Desc: Handles when a flock member eats a food
 */
public class FeedPlayerController : MonoBehaviour 
{
	public bool startFade = false; //should the flick effect start
	private CanvasGroup canvas_group;//CanvasGroup attached with the gameobject
	private bool fadein;
	private bool fadeout = false;
	private float fadeFactor = 0.8f;
	// Use this for initialization
	void Start ()
	{
		this.canvas_group = this.GetComponent<CanvasGroup>();
		this.fadein = true;
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Alpha bounces between about 0.2 and 0.8 at 0.8 per second, so one rise or fall of 0.6
		// takes about 0.75 seconds.
		if(startFade)
		{
			if(fadeout)
			{
				this.canvas_group.alpha = this.canvas_group.alpha - (Time.deltaTime * this.fadeFactor);
				this.fadein = false; 
				if(this.canvas_group.alpha < 0.2f)
				{
					fadein = true;
					fadeout = false;
				}
			}
			else
			{
				this.canvas_group.alpha = this.canvas_group.alpha + (Time.deltaTime * this.fadeFactor);
				this.fadeout = false;
				if(this.canvas_group.alpha > 0.8f)
				{
					this.fadeout = true;
					this.fadein = false;
				}
			}
		}
		else
		{
			// When the flicker is off, the indicator is fully hidden every frame.
			this.canvas_group.alpha = 0f;
		}
	}
}
