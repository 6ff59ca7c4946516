/*
 * Scrolls this renderer's main texture vertically; the offset is Time.time times waveSpeed, so 0.1
 * at 20 seconds gives 2.
 */
using UnityEngine;

public class WaterSurfaceEffect : MonoBehaviour {

    public float waveSpeed;

	Renderer rend;
    float offset;
	
	void Awake () {
		rend = GetComponent<Renderer>();
	}
	
	void LateUpdate ()
    {
        offset = Time.time * waveSpeed;
		rend.material.mainTextureOffset = new Vector2(0, offset);
	}
}
