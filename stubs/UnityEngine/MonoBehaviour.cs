// Stand-in for Unity's MonoBehaviour (Unity can't run here): the base of the game's scripts, with Invoke
// by method name and coroutines; Host runs their lifecycle methods.
using System.Collections;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        // Calls the method of that name (private ones too) time seconds later.
        public void Invoke(string methodName, float time)
        {
            Host.invokes.Add(new Host.Pending { target = this, method = methodName, time = Time.time + time });
        }

        public void CancelInvoke()
        {
            Host.invokes.RemoveAll(i => i.target == this);
        }

        public void CancelInvoke(string methodName)
        {
            Host.invokes.RemoveAll(i => i.target == this && i.method == methodName);
        }

        // Runs to the first yield now, then on from frame to frame.
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine co = new Coroutine(this, routine);
            if (!co.done)
                Host.coroutines.Add(co);
            return co;
        }
    }
}
