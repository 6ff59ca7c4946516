// Stand-in for Unity's AudioClip (Unity can't run here): a sound asset known only by its name.
namespace UnityEngine
{
    public class AudioClip : Object
    {
    }
}
