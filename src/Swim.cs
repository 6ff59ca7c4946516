/*
 * Entering the attached state clears Run and Walk along with GetHit, BiteLow and BiteHigh, so no
 * land movement, hit or bite flag stays set while swimming.
 */
using UnityEngine;

public class Swim : StateMachineBehaviour
{

    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        animator.SetBool("Run", false);
        animator.SetBool("Walk", false);

        animator.SetBool("GetHit", false);
        animator.SetBool("BiteLow", false);
        animator.SetBool("BiteHigh", false);
    }
}
