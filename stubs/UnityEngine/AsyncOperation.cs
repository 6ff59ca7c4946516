// Stand-in for Unity's AsyncOperation (Unity can't run here): nothing loads in the background, so every
// operation is done at once.
namespace UnityEngine
{
    public class AsyncOperation : YieldInstruction
    {
        public bool isDone => true;
    }
}
