/*
 * Gives layers 8 to 11 their own cull distances on the main camera; every other layer stays 0,
 * which uses the far clip plane.
 */
using UnityEngine;

public class OcclusionController : MonoBehaviour {

	// Use this for initialization
	void Start () {
        float[] layers = new float[32];
        layers[8] = 210;
        layers[9] = 210;
        layers[10] = 150.0f;
        layers[11] = 300.0f;
        Camera.main.layerCullDistances = layers;
	}
}
