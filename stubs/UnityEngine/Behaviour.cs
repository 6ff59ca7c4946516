// Stand-in for Unity's Behaviour (Unity can't run here): a component that can be enabled and disabled.
namespace UnityEngine
{
    public class Behaviour : Component
    {
        bool isEnabled = true;

        // OnEnable / OnDisable run when an awakened behaviour of an active object is switched.
        public bool enabled
        {
            get { return isEnabled; }
            set
            {
                if (isEnabled == value)
                    return;
                isEnabled = value;
                if (awakened && gameObject.activeInHierarchy)
                    Host.Call(this, value ? Host.OnEnable : Host.OnDisable);
            }
        }
    }
}
