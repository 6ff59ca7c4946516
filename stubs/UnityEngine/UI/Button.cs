// Stand-in for Unity UI's Button (Unity can't run here): there are no pointer events; the host clicks a
// button by invoking onClick while it is interactable.
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Button : Behaviour
    {
        public bool interactable { get; set; } = true;
        public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();

        public class ButtonClickedEvent : UnityEvent
        {
        }
    }
}
