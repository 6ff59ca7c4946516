/*
 * Clears the IsBiteAttack animator bool each time the state it is attached to is entered.
 */
using UnityEngine;

public class BiteFalse : StateMachineBehaviour
{

    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        animator.SetBool("IsBiteAttack", false);
    }

}
