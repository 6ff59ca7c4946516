/*
 * Entering the attached state clears BiteLow, BiteHigh, Walk, Swim and GetHit but leaves Run
 * untouched, so a Run bool that is already set carries into this state.
 */
using UnityEngine;

public class setRunTrue : StateMachineBehaviour
{

    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {

        animator.SetBool("BiteLow", false);
        animator.SetBool("BiteHigh", false);
        animator.SetBool("Walk", false);
        animator.SetBool("Swim", false);
        animator.SetBool("GetHit", false);

    }

}
