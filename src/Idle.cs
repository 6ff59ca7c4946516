/*
 * Entering the attached state clears the GetHit, BiteLow and BiteHigh animator bools, so none
 * stays set after a return here.
 */
using UnityEngine;

public class Idle : StateMachineBehaviour
{

    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        animator.SetBool("GetHit", false);
        animator.SetBool("BiteLow", false);
        animator.SetBool("BiteHigh", false);
    }
}
