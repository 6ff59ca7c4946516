// Stand-in for Unity's AudioSource (Unity can't run here): nothing is heard; the name of every clip it
// plays goes to Host.Sounds for the host to read.
namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public bool mute { get; set; }
        // Clips have no length here: a played clip plays until Stop.
        public bool isPlaying { get; private set; }

        public void Play()
        {
            if (clip == null)
                return;
            isPlaying = true;
            Host.Sounds.Add(clip.name);
        }

        public void Stop()
        {
            isPlaying = false;
        }

        public void PlayOneShot(AudioClip clip)
        {
            if (clip != null)
                Host.Sounds.Add(clip.name);
        }
    }
}
