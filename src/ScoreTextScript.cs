/*
 * Floats a text label upward at one unit per second while fading its alpha to zero over fadeTime,
 * then destroys it.
 */
using UnityEngine;

public class ScoreTextScript : MonoBehaviour
{
    private float startTime;
    public float fadeTime = 1.0f;

    void Start()
    {
        startTime = Time.time;
    }

    // Update is called once per frame
    void Update()
    {
        transform.Translate(0, Time.deltaTime * 1, 0);
        // With fadeTime 1, t is 1 at spawn and 0.5 after half a second; it reaches 0 after one
        // second, when the object is removed.
        float t = 1 - (Time.time - startTime) / fadeTime;
        GetComponent<TextMesh>().color = new Color(1, 1, 1, t);
        if (t <= 0)
        {
            Destroy(gameObject);
        }
    }
}
