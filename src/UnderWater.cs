/*
 * Switches the scene's fog, skybox and main-camera background to an underwater look while this
 * object is below underwaterLevel. Once the object is at or above that level again, it puts back
 * the values saved in Start. Start must run first because it records those defaults. The
 * isUnderWaterFog flag makes each switch happen once per crossing rather than every frame.
 */
using UnityEngine;

public class UnderWater : MonoBehaviour 
{
	public int underwaterLevel = 0;
    private bool underSurface = false;
	ParticleSystem underWaterBubbles;
	ParticleSystem underWaterSpecs;
    
	Transform cameraTransform;
	
	private bool defaultFog;
	private Color defaultFogColor;
	private float defaultFogDensity;
	private Material defaultSkybox;
	private Material noSkybox;
	private Color underWaterFog;
	private Color defaultBackgroundColor;
    private bool isUnderWaterFog = false;
    
	void Start()
    {
		// Expects at least two children; the first one's particle system is read every frame while
		// the object is above the level.
		underWaterBubbles = transform.GetChild(0).GetComponent<ParticleSystem>();
		underWaterSpecs = transform.GetChild(1).GetComponent<ParticleSystem>();
		
		underWaterFog = new Color(0.043f, 0.192f, 0.267f, 1);

		defaultFog = RenderSettings.fog;
		defaultFogColor = RenderSettings.fogColor;
		defaultFogDensity = RenderSettings.fogDensity;
		defaultSkybox = RenderSettings.skybox;
		defaultBackgroundColor = Camera.main.backgroundColor;
		cameraTransform = transform;
		isUnderWaterFog = false;
	}

	void LateUpdate()
    {
        // A height exactly equal to underwaterLevel counts as above water.
        if (cameraTransform.position.y < underwaterLevel)
        {
            if (!isUnderWaterFog)
            {
                isUnderWaterFog = true;
                RenderSettings.fog = true;
                RenderSettings.fogColor = underWaterFog;
                RenderSettings.fogDensity = 0.005f;
                RenderSettings.skybox = noSkybox;
                Camera.main.backgroundColor = underWaterFog;
            }
		}
        else
        {
		    Debug.Log("BubblesDisabled1");
            if (!underWaterBubbles.isStopped)
            {
                Debug.Log("BubblesDisabled2");
            }
            if (isUnderWaterFog)
            {
                isUnderWaterFog = false;
                // Restores the saved fog, colour, density and skybox.
                RenderSettings.fog = defaultFog;
                RenderSettings.fogColor = defaultFogColor;
                RenderSettings.fogDensity = defaultFogDensity;
				RenderSettings.skybox = defaultSkybox;
				Camera.main.backgroundColor = defaultBackgroundColor;
			}
        }
	}
}
