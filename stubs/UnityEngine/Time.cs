// Stand-in for Unity's Time (Unity can't run here): the frame clock Host.Step advances, scaled by timeScale.
namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; internal set; }
        // In FixedUpdate it is the fixed step.
        public static float deltaTime { get; internal set; } = 0.02f;
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static float timeScale { get; set; } = 1f;
    }
}
