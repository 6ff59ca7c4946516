// Stand-in for Unity's StateMachineBehaviour (Unity can't run here): a script on an animator state;
// with no state machine here, the host calls OnStateEnter when a state is entered.
namespace UnityEngine
{
    public abstract class StateMachineBehaviour : ScriptableObject
    {
        public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
        }
    }
}
