// Stand-in for Unity's Collider (Unity can't run here): a shape that can be switched off or made a
// trigger; contacts are not simulated, the host reports them.
namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }
    }
}
