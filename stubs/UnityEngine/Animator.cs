// Stand-in for Unity's Animator (Unity can't run here): keeps the named bool and float parameters the
// scripts set (a bool as 1 or 0); there are no clips, and the host calls the state behaviours' OnStateEnter.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        readonly Dictionary<string, float> parameters = new Dictionary<string, float>();

        public void SetBool(string name, bool value)
        {
            SetFloat(name, value ? 1f : 0f);
        }

        public bool GetBool(string name)
        {
            return GetFloat(name) != 0f;
        }

        public void SetFloat(string name, float value)
        {
            parameters[name] = value;
        }

        // An unset parameter reads 0 (false).
        public float GetFloat(string name)
        {
            float value;
            parameters.TryGetValue(name, out value);
            return value;
        }
    }
}
