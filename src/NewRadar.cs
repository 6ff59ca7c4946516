/*
 * Moves a UI blip each frame to show where the player stands over a terrain on a minimap. The
 * world X and Z offsets from the terrain's origin are scaled into the map rect's width and height.
 */
using UnityEngine;
using UnityEngine.UI;

public class NewRadar : MonoBehaviour {

    public Transform terrainObject;
    private Transform player;

    public RectTransform map;
    public RectTransform playerBlip;

    float xPosition;
    float yPosition;

	// Use this for initialization
	void Start () {
        player = GameObject.FindWithTag("Player").transform;
	}
	
	// Update is called once per frame
	void Update () {
        xPosition = player.position.x - terrainObject.position.x;

        yPosition = player.position.z - terrainObject.position.z;        

        // Scales 1500 world units to the full map size: a player 750 units along X from the
        // terrain origin on a 300-wide map lands 150 from the map's local origin.
        playerBlip.localPosition = new Vector3(xPosition/1500*map.rect.width,yPosition/1500*map.rect.height, 0);
	}
}
