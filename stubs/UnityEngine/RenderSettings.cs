// Stand-in for Unity's RenderSettings (Unity can't run here): the scene's fog and skybox settings, kept
// for the scripts to read back.
namespace UnityEngine
{
    public static class RenderSettings
    {
        public static bool fog { get; set; }
        public static Color fogColor { get; set; }
        public static float fogDensity { get; set; } = 0.01f;
        public static Material skybox { get; set; }
    }
}
