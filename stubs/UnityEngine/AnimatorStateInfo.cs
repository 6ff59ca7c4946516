// Stand-in for Unity's AnimatorStateInfo (Unity can't run here): the state handed to a state behaviour;
// the scripts read nothing from it.
namespace UnityEngine
{
    public struct AnimatorStateInfo
    {
    }
}
