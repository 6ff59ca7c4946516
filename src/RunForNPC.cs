/*
 * Clears the Walk animator bool whenever the attached state is entered.
 */
using UnityEngine;

public class RunForNPC : StateMachineBehaviour {

    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        animator.SetBool("Walk", false);
    }

}
