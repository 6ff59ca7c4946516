/*
 * Clears the Run animator bool whenever the attached state is entered.
 */
using UnityEngine;

public class WalkForNPC : StateMachineBehaviour
{

    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        animator.SetBool("Run", false);
    }

}
