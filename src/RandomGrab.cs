/*
 * Entering the attached state calls DisableBiteAttack on the animated object's PlayerController;
 * it throws if that object has none.
 */
using UnityEngine;

public class RandomGrab : StateMachineBehaviour {

    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        animator.GetComponent<PlayerController>().DisableBiteAttack();
    }
}
