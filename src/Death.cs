/*
 * Resets the Death animator bool as soon as the state it is attached to is entered.
 */
using UnityEngine;

public class Death : StateMachineBehaviour
{

    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        animator.SetBool("Death", false);
    }
}
