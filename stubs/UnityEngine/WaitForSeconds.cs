// Stand-in for Unity's WaitForSeconds (Unity can't run here): a coroutine waits this many scaled seconds.
namespace UnityEngine
{
    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
