/*
 * Entering the attached state clears Run and Swim along with GetHit, BiteLow and BiteHigh, so a
 * return to walking leaves none of them set.
 */
using UnityEngine;

public class Walk : StateMachineBehaviour
{
    
    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        animator.SetBool("Run", false);
        animator.SetBool("Swim", false);

        animator.SetBool("GetHit", false);
        animator.SetBool("BiteLow", false);
        animator.SetBool("BiteHigh", false);
    }
}
