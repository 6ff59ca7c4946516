/*
 * Checks how the player's contacts and the animator's state behaviours set and clear animator
 * flags and other player state. The first test walks the player through touch and leave commands
 * on ground, land, beach, water and boat, checking flags, the character controller's centre and
 * which buttons exist. The second sets every listed flag, enters one state with the state command
 * and lists the flags left set. The names missing from each expected string are therefore the ones
 * that state clears.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LandWaterTests : RoundTest
{
	[Fact]
	public void PlayerMeetsGroundLandWaterAndBoat_SwitchesWalkAndSwim()
	{
		// the land and water contacts count only in GAMEPLAY
		Round(0);
		GameObject player = Scenes.Player;
		Animator animator = player.GetComponent<Animator>();
		CharacterController controller = player.GetComponent<CharacterController>();
		PlayerIsOnLandOrWater landOrWater = player.GetComponent<PlayerIsOnLandOrWater>();
		Run("press ButtonUp");
		Run("run 1.5");
		Run("release ButtonUp");
		Run("touch Ground");
		Assert.True(player.GetComponent<PlayerController>().onGround);
		Assert.True(animator.GetBool("Land"));
		Assert.Equal(1f, controller.center.y);
		// On the ground the up and jump buttons are gone; leaving it brings the down button back.
		Assert.Null(Find("ButtonUp"));
		Assert.Null(Find("btn_Jump"));
		Run("leave Ground");
		Assert.False(animator.GetBool("Land"));
		Assert.NotNull(Find("ButtonDown"));
		Run("touch Land");
		Assert.True(animator.GetBool("Walk"));
		Assert.False(landOrWater.OnWater);
		Run("touch Beach");
		Assert.True(player.GetComponent<CrocodileJumpOnBeach>().TriggeredLand);
		Run("touch Water");
		Assert.True(animator.GetBool("Swim"));
		Assert.True(landOrWater.OnWater);
		Assert.False(player.GetComponent<CrocodileJumpOnBeach>().TriggeredLand);
		Run("run 2");
		Assert.True(Vector3.Distance(new Vector3(0f, 1.001f, 0.2f), controller.center) < 0.01f);
		Run("touch Water1");
		Assert.False(Find("Water1").GetComponent<MeshCollider>().enabled);
		Run("touch Boat");
		// The boat sets the centre's height to 0.9 at once; 0.6 s later boatHit is off again.
		Assert.Equal(new Vector3(0f, 0.9f, 0.2f), controller.center);
		Run("run 0.6");
		Assert.False(landOrWater.boatHit);
	}

	[Fact]
	public void AnimatorStateBehaviours_ClearTheirFlags()
	{
		Run("load Killer_Whale_Sim2");
		Animator animator = Scenes.Player.GetComponent<Animator>();
		string[] flags = { "Run", "Walk", "Swim", "GetHit", "BiteLow", "BiteHigh", "IsBiteAttack", "Death" };
		// every flag set, the state entered: the flags left set
		System.Func<string, string> left = state => {
			foreach (string flag in flags)
				animator.SetBool(flag, true);
			Run("state " + state);
			return string.Join(" ", flags.Where(animator.GetBool));
		};
		// For example, Walk clears Run, Swim, GetHit, BiteLow and BiteHigh, and keeps Walk,
		// IsBiteAttack and Death.
		Assert.Equal("Walk IsBiteAttack Death", left("Walk"));
		Assert.Equal("Swim IsBiteAttack Death", left("Swim"));
		Assert.Equal("Run IsBiteAttack Death", left("setRunTrue"));
		Assert.Equal("Run Walk Swim IsBiteAttack Death", left("Idle"));
		Assert.Equal("Run Walk Swim GetHit BiteLow BiteHigh Death", left("BiteFalse"));
		Assert.Equal("Run Walk Swim GetHit BiteLow BiteHigh IsBiteAttack", left("Death"));
		Assert.Equal("Run Swim GetHit BiteLow BiteHigh IsBiteAttack Death", left("RunForNPC"));
		Assert.Equal("Walk Swim GetHit BiteLow BiteHigh IsBiteAttack Death", left("WalkForNPC"));
		// RandomGrab releases the bite 0.4 s later
		left("RandomGrab");
		Run("run 0.3");
		// left set IsBiteAttack, so still true at 0.3 s means it is not yet cleared.
		Assert.True(animator.GetBool("IsBiteAttack"));
		Run("run 0.2");
		Assert.False(animator.GetBool("IsBiteAttack"));
		Assert.True(animator.GetBool("IsIdle"));
	}
}
