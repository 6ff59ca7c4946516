using UnityEngine;

/// <summary>
/// Pinch-zoom for the attached camera.
/// </summary>
public class TouchController : MonoBehaviour
{

    private Camera mainCamera;
    private Transform mainCameraTransform;
    private Transform focalPoint;
    

    Rect TouchBox;

    [SerializeField]
    private float perspectiveZoomSpeed = 2.0f;        // The rate of change of the field of view in perspective mode.
    [SerializeField]
    private float orthoZoomSpeed = 0.5f;        // The rate of change of the orthographic size in orthographic mode.

    [SerializeField]
    private float panningSpeed = 1f;

    void Awake()
    {
        mainCameraTransform = transform;
        mainCamera = GetComponent<Camera>();      
    }

 
    void Start()
    {
       focalPoint = transform;
        TouchBox = new Rect(0, 0, Screen.width, Screen.height);
    }

    /// <summary>
    /// Runs in LateUpdate so the zoom is applied after other Update logic this frame.
    /// </summary>
    void LateUpdate()
    {

        // If there are two touches on the device...
        if (Input.touchCount.Equals(2))
        {
            // Store both touches.
            Touch touchZero = Input.GetTouch(0);
            // Indices 0 and 1 exist because touchCount is exactly 2. A third finger skips zooming
            // entirely.
            Touch touchOne = Input.GetTouch(1);           

            // Find the position in the previous frame of each touch.
            Vector2 touchZeroPrevPos = touchZero.position - touchZero.deltaPosition;
            Vector2 touchOnePrevPos = touchOne.position - touchOne.deltaPosition;

            // Find the magnitude of the vector (the distance) between the touches in each frame.
            float prevTouchDeltaMag = (touchZeroPrevPos - touchOnePrevPos).magnitude;
            // A positive difference means the fingers moved together, which zooms out. Fingers
            // going from 200 to 150 px apart give +50, which adds 25 to orthographic size at speed
            // 0.5. In perspective mode the change is also multiplied by Time.deltaTime, so at 60
            // fps the same pinch adds about 1.7 degrees, clamped to 15–80.
            float touchDeltaMag = (touchZero.position - touchOne.position).magnitude;

            // Find the difference in the distances between each frame.
            float deltaMagnitudeDiff = prevTouchDeltaMag - touchDeltaMag;

            // If the camera is orthographic...
            if(mainCamera.orthographic)
            {
                // ... change the orthographic size based on the change in distance between the touches.
                mainCamera.orthographicSize += deltaMagnitudeDiff * orthoZoomSpeed;

                // Make sure the orthographic size never drops below 0.1.
                mainCamera.orthographicSize = Mathf.Max(mainCamera.orthographicSize, 0.1f);
            }
            else
            {
                // Otherwise change the field of view based on the change in distance between the touches.
                mainCamera.fieldOfView += deltaMagnitudeDiff * perspectiveZoomSpeed * Time.deltaTime;

                // Clamp the field of view to make sure it's between 15 and 80.
                mainCamera.fieldOfView = Mathf.Clamp(mainCamera.fieldOfView, 15f, 80f);
            }
        }
        else if (Input.touchCount.Equals(1))
        {
            if (Input.GetTouch(0).phase.Equals(TouchPhase.Moved))
            {
            }
        }
    }
}
