/*
 * Plays the bubble and speck effects while the Player-tagged object is below surfaceHeight, and
 * stops and clears them once it reaches or passes that height; the two flags make each change fire
 * only once per crossing.
 */
using UnityEngine;

public class WaterEffectController : MonoBehaviour {


    public ParticleSystem bubblerEffect;
    public ParticleSystem specsEffect;

	Transform player;
    
	bool toggleStop;
	bool togglePlay;

    float surfaceHeight = 108;
    
	void Start ()
    {
		// Both flags start false, so the first Update always runs one branch to match the starting
		// height.
		toggleStop = togglePlay = false;
		player = GameObject.FindWithTag("Player").transform;

		
	}

	void Update ()
    {
		if (toggleStop == false)
        {
			if(player.position.y >= surfaceHeight)
            {
				toggleStop = true;
				togglePlay = false;
				bubblerEffect.Stop();
				bubblerEffect.Clear();
				specsEffect.Stop();
				specsEffect.Clear();
			}

		}

		if (togglePlay == false)
        {
			if(player.position.y < surfaceHeight)
            {
				toggleStop = false;
				togglePlay = true;
				bubblerEffect.Play();
				specsEffect.Play();
			}
		}
	}
}
