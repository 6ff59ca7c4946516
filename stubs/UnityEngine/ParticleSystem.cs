// Stand-in for Unity's ParticleSystem (Unity can't run here): no particles are drawn; it keeps whether
// it plays and how long its last particles live after a stop.
namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        float stopTime;
        bool cleared;

        // Plays on awake.
        public bool isPlaying { get; private set; } = true;
        public bool isStopped => !isPlaying;
        public float emissionRate { get; set; } = 10f;
        public float startLifetime { get; set; } = 5f;

        public void Play()
        {
            isPlaying = true;
            cleared = false;
        }

        // Emission ends; particles already out live on for startLifetime.
        public void Stop()
        {
            if (isPlaying)
                stopTime = Time.time;
            isPlaying = false;
        }

        // Removes the particles already out.
        public void Clear()
        {
            cleared = true;
        }

        public bool IsAlive()
        {
            return isPlaying || (!cleared && Time.time < stopTime + startLifetime);
        }
    }
}
