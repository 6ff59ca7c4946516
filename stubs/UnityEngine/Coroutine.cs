// Stand-in for Unity's Coroutine and YieldInstruction (Unity can't run here): a running IEnumerator that
// waits a frame (yield null), scaled seconds (WaitForSeconds), an AsyncOperation, or a nested routine.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction
    {
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        internal bool done;
        readonly Stack<IEnumerator> routines = new Stack<IEnumerator>();
        object wait;
        float resumeAt;
        int frame;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            routines.Push(routine);
            Advance();
        }

        // Whether what it last yielded is over (checked once a frame, after Update).
        internal bool Ready
        {
            get
            {
                if (wait is Coroutine)
                    return ((Coroutine)wait).done;
                if (frame == Host.frame)
                    return false;
                if (wait is WaitForSeconds)
                    return Time.time >= resumeAt;
                return !(wait is AsyncOperation) || ((AsyncOperation)wait).isDone;
            }
        }

        // Runs to the next yield; a yielded IEnumerator runs nested before the routine goes on.
        internal void Advance()
        {
            frame = Host.frame;
            while (routines.Count > 0)
            {
                IEnumerator top = routines.Peek();
                bool more;
                try
                {
                    more = top.MoveNext();
                }
                catch (Exception e)
                {
                    Host.Report(e);
                    break;
                }
                if (!more)
                {
                    routines.Pop();
                    continue;
                }
                wait = top.Current;
                if (wait is IEnumerator)
                {
                    routines.Push((IEnumerator)wait);
                    continue;
                }
                if (wait is WaitForSeconds)
                    resumeAt = Time.time + ((WaitForSeconds)wait).seconds;
                return;
            }
            done = true;
        }
    }
}
