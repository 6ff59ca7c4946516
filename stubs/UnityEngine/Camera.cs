// Stand-in for Unity's Camera (Unity can't run here): nothing is rendered; it keeps its view settings.
namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public Color backgroundColor { get; set; }
        public float fieldOfView { get; set; } = 60f;
        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 5f;
        public float[] layerCullDistances { get; set; } = new float[32];

        // The first enabled camera of an active object tagged "MainCamera".
        public static Camera main
        {
            get
            {
                foreach (Component component in Host.AllComponents())
                {
                    Camera camera = component as Camera;
                    if (camera != null && camera.enabled && camera.CompareTag("MainCamera"))
                        return camera;
                }
                return null;
            }
        }
    }
}
