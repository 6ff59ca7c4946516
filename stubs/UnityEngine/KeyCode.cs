// Stand-in for Unity's KeyCode (Unity can't run here): the keys the scripts read, with Unity's values.
namespace UnityEngine
{
    public enum KeyCode
    {
        None = 0,
        Space = 32
    }
}
