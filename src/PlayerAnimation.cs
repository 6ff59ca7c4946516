/*
 * Wraps a Unity Animator and drives its state machine through bool parameters: each action method
 * raises one flag and clears the other flags it names. The idle and surface-movement methods
 * choose their flag from the onGround field of a PlayerController found on the same GameObject as
 * the Animator. A separate float parameter carries movement speed. The two query methods read
 * parameters back rather than the Animator's active state.
 */
using UnityEngine;

public class PlayerAnimation 
{
	private Animator playerAnim;

	public AnimationHashes animHashes;

	public PlayerAnimation(Animator animator)
	{
		this.playerAnim = animator;
	}

	/// <summary>
	/// Returns the named bool parameter, so it reports whichever flag the methods below last wrote,
	/// even if the state machine has not yet transitioned.
	/// </summary>
	public bool CurrentAnimationEquals(string animationState){
		return playerAnim.GetBool (animationState);
	}

	/// <summary>
	/// Returns the named float parameter, for example the Speed value written by
	/// SetLocomotionSpeed.
	/// </summary>
	public float CurrentAnimationBlendEquals(string animationState){
		return playerAnim.GetFloat (animationState);
	}

	public void IdleAnimation()
	{
		// Off the ground IsIdle is raised; on the ground IdleLand is raised instead. Both branches
		// clear the same movement, attack and jump flags.
		if (playerAnim.GetComponent<PlayerController> ().onGround == false) {
			playerAnim.SetBool ("IsIdle", true);
			playerAnim.SetBool ("IdleLand",false);
			playerAnim.SetBool ("IsLocomotion", false);
			playerAnim.SetBool ("IsSurfaceLocomotion", false);
			playerAnim.SetBool ("IsBiteAttack", false);
			playerAnim.SetBool ("IsJump", false);
			playerAnim.SetBool("Walk",false);
		}
		else
		{
			playerAnim.SetBool ("IsIdle", false);
			playerAnim.SetBool ("IdleLand",true);
			playerAnim.SetBool ("IsLocomotion", false);
			playerAnim.SetBool ("IsSurfaceLocomotion", false);
			playerAnim.SetBool ("IsBiteAttack", false);
			playerAnim.SetBool ("IsJump", false);
			playerAnim.SetBool("Walk",false);

		}
	}

	public void LocomotionAnimation()
	{
		playerAnim.SetBool ("IsIdle", false);
		playerAnim.SetBool ("IsLocomotion", true);
		playerAnim.SetBool ("IsSurfaceLocomotion", false);
		playerAnim.SetBool ("IsBiteAttack", false);
		playerAnim.SetBool ("IsJump", false);
	}

	public void SurfaceLocomotionAnimation()
	{
		// Same ground split as IdleAnimation: off the ground raises IsSurfaceLocomotion, on the
		// ground raises Walk, and IdleLand is cleared either way.
		if (playerAnim.GetComponent<PlayerController> ().onGround == false) {
			playerAnim.SetBool ("IsIdle", false);
			playerAnim.SetBool ("IsLocomotion", false);
			playerAnim.SetBool ("IsSurfaceLocomotion", true);
			playerAnim.SetBool ("IsBiteAttack", false);
			playerAnim.SetBool ("IsJump", false);
			playerAnim.SetBool ("Walk", false);
			playerAnim.SetBool ("IdleLand",false);
		}
		else
		{
			playerAnim.SetBool ("IsIdle", false);
			playerAnim.SetBool ("IsLocomotion", false);
			playerAnim.SetBool ("IsSurfaceLocomotion", false);
			playerAnim.SetBool ("IsBiteAttack", false);
			playerAnim.SetBool ("IsJump", false);
			playerAnim.SetBool ("Walk", true);
			playerAnim.SetBool ("IdleLand",false);
		}
	}

	/// <summary>
	/// Read back with CurrentAnimationBlendEquals("Speed").
	/// </summary>
	public void SetLocomotionSpeed(float speed)
	{
		playerAnim.SetFloat ("Speed", speed);
	}

	public void BiteAttackAnimation()
	{
		playerAnim.SetBool ("IsIdle", false);
		playerAnim.SetBool ("IsLocomotion", false);
		playerAnim.SetBool ("IsSurfaceLocomotion", false);
		playerAnim.SetBool ("IsBiteAttack", true);
		playerAnim.SetBool ("IsJump", false);
		playerAnim.SetBool("Walk",false);
		playerAnim.SetBool ("IdleLand",false);
	}
	/// <summary>
	/// Only the five flags listed here are written, so Walk, IdleLand and IsBiteAttack keep
	/// whatever values they had before.
	/// </summary>
	public void GrabAttackAnimation() {
		playerAnim.SetBool ("IsIdle", false);
		playerAnim.SetBool ("IsLocomotion", false);
		playerAnim.SetBool ("IsSurfaceLocomotion", false);
		playerAnim.SetBool ("IsGrabAttack", true);
		playerAnim.SetBool ("IsJump", false);
	}

	/// <summary>
	/// IsGrabAttack is cleared here along with the other action flags before IsDeath is raised.
	/// </summary>
	public void DeathAnimation()
	{
		playerAnim.SetBool("IsIdle", false);
		playerAnim.SetBool("IsLocomotion", false);
		playerAnim.SetBool("IsSurfaceLocomotion", false);
		playerAnim.SetBool("IsBiteAttack", false);
		playerAnim.SetBool ("IsGrabAttack", false);
		playerAnim.SetBool("IsDeath", true);
		playerAnim.SetBool("IsJump", false);
	}

	public void JumpAnimation()
	{
		// IsDeath is cleared as well, so calling this after DeathAnimation lowers the death flag.
		playerAnim.SetBool ("IsJump", true);
		playerAnim.SetBool("IsIdle", false);
		playerAnim.SetBool("IsLocomotion", false);
		playerAnim.SetBool("IsSurfaceLocomotion", false);
		playerAnim.SetBool("IsBiteAttack", false);
		playerAnim.SetBool ("IsGrabAttack", false);
		playerAnim.SetBool ("IsDeath", false);
	}

}
