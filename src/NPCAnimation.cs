using UnityEngine;

// Drives an NPC's Animator through bool flags. With no Animator every call does nothing.
public class NPCAnimation
{
	private Animator NPCAnimator;

	public NPCAnimation(Animator animator)
	{
		this.NPCAnimator = animator;
	}

	public void turnOnAnimator()
	{
		if (NPCAnimator != null)
		{
			NPCAnimator.enabled = true;
		}
	}

	public void turnOffAnimator()
	{
		if (NPCAnimator != null)
		{
			NPCAnimator.enabled = false;
		}
	}

	// Reads an Animator bool parameter by name; false with no Animator.
	public bool currentAnimationEquals(string animationState)
	{
		return NPCAnimator != null && NPCAnimator.GetBool(animationState);
	}

	public void idleAnimation()
	{
		setAnimation(true);
	}

	public void locomotionAnimation()
	{
		setAnimation(false);
	}

	// Only one of "IsIdle" and "IsLocomotion" stays set.
	private void setAnimation(bool isIdle)
	{
		if (NPCAnimator != null)
		{
			NPCAnimator.SetBool("IsIdle", isIdle);
			NPCAnimator.SetBool("IsLocomotion", !isIdle);
		}
	}
}
