// Stand-in for Unity's Input (Unity can't run here): the touches and key presses the host sets for one
// frame.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Input
    {
        internal static Touch[] touches = new Touch[0];
        internal static HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

        public static int touchCount => touches.Length;

        public static Touch GetTouch(int index)
        {
            return touches[index];
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return keysDown.Contains(key);
        }

        // The frame is over: its touches and key presses are gone.
        internal static void EndFrame()
        {
            touches = new Touch[0];
            keysDown.Clear();
        }
    }
}
