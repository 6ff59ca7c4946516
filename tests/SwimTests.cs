/*
 * Drives the player with scripted stick, button and tap commands, then checks position, heading,
 * pitch, the run-loop sound and the surface splash. Player and Pitch read the transform on every
 * access, so they show the latest step. Height 109.4 recurs as the surface the climbs are clamped
 * to, and jumping works only there.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SwimTests : RoundTest
{
	static Transform Player
	{
		get { return Scenes.Player.transform; }
	}

	// the pitch in -180..180, nose down positive
	static float Pitch
	{
		// Euler x runs 0..360, so 330 maps to -30, a nose-up pitch.
		get { return Player.eulerAngles.x > 180f ? Player.eulerAngles.x - 360f : Player.eulerAngles.x; }
	}

	[Fact]
	public void Joystick_SwimsForwardTurnsGlidesAndSplashesOnTheSurface()
	{
		Run("load Killer_Whale_Sim2");
		AudioSource runLoop = SingeltonBase<SoundManager>.Instance.runSoundSource;
		ParticleSystem splash = Player.Find("SurfaceWaterEffect").GetComponent<ParticleSystem>();
		Run("stick 0 1");
		Run("run 1");
		// One second at full forward stick puts z near 117.5.
		Assert.Equal(117.5, Player.position.z, 0.1);
		Assert.True(runLoop.isPlaying);
		Assert.Equal(1, Host.Sounds.Count(s => s == "playerRunSound"));
		Assert.False(splash.isPlaying);
		Run("stick 1 1");
		Run("run 1");
		// A full right turn held for a second gives a heading near 75°.
		Assert.Equal(75, Player.eulerAngles.y, 0.5);
		// let go: a 4 s glide at 5.25 a second
		Vector3 released = Player.position;
		Run("stick 0 0");
		Run("run 5");
		Assert.False(runLoop.isPlaying);
		// The glide covers 4 × 5.25 = 21 units. The 5 s run makes sure the glide has ended.
		Assert.InRange(Vector3.Distance(released, Player.position), 21f, 21.3f);
		released = Player.position;
		Run("run 1");
		// Once the glide ends the player does not drift.
		Assert.Equal(released, Player.position);
		Run("press ButtonUp");
		Run("run 1.5");
		Run("release ButtonUp");
		Run("stick 0 0.35");
		Run("run 0.2");
		Assert.True(splash.isPlaying);
		// A gentle 0.35 forward stick at the surface starts the splash at an emission rate of 16.
		Assert.Equal(16f, splash.emissionRate);
	}

	[Fact]
	public void UpDownButtons_DiveAndClimbToTheSurface_JumpOnlyThere()
	{
		Run("load Killer_Whale_Sim2");
		Button jump = Find("btn_Jump").GetComponent<Button>();
		Run("press ButtonDown");
		Run("run 1");
		Run("release ButtonDown");
		// One second of Down gives a pitch near 30°.
		Assert.InRange(Pitch, 25f, 31f);
		Assert.InRange(Player.position.y, 80f, 95f);
		Assert.False(jump.interactable);
		Run("press ButtonUp");
		Run("run 2.5");
		Run("release ButtonUp");
		// Holding Up for 2.5 s reaches the surface and levels the pitch, which enables Jump.
		Assert.Equal(109.4, Player.position.y, 0.01);
		Assert.Equal(0, Pitch, 0.01);
		Assert.True(jump.interactable);
		Assert.DoesNotContain("jumpSplashSound", Host.Sounds);
		Run("tap btn_Jump");
		Run("run 0.4");
		Assert.Contains("jumpSplashSound", Host.Sounds);
		// The jump rises above 112 within 0.4 s and is back at the surface a second later.
		Assert.True(Player.position.y > 112f);
		Run("run 1");
		Assert.Equal(109.4, Player.position.y, 0.01);
	}

	[Fact]
	public void JoystickDeadZone_MovesNothing_BackIsHalfSpeed()
	{
		Run("load Killer_Whale_Sim2");
		Vector3 start = Player.position;
		Run("stick 0.09 -0.09");
		Run("run 1");
		Run("stick 0 0.12");
		Run("run 1");
		Assert.Equal(start, Player.position);
		// Neither the small diagonal nor the 0.12 forward push moves or turns the player.
		Assert.Equal(0, Player.eulerAngles.y, 0.01);
		// between 0.1 and 0.15 the stick still turns
		Run("stick 0.5 0.12");
		Run("run 1");
		Assert.Equal(start, Player.position);
		// Half a sideways stick turns half as far as a full one: 37.5° against 75°.
		Assert.Equal(37.5, Player.eulerAngles.y, 0.5);
		Run("stick 0 -1");
		Run("run 1");
		// At half speed backwards, one second covers 8.75 units.
		Assert.Equal(8.75, Vector3.Distance(start, Player.position), 0.1);
	}

	[Fact]
	public void HeldUpDownButtons_StopNear30Degrees_SurfaceClampsHeight_LongClimbJumps()
	{
		Run("load Killer_Whale_Sim2");
		Run("press ButtonDown");
		Run("run 4");
		Run("release ButtonDown");
		Assert.InRange(Pitch, 29f, 31f);
		Run("press ButtonUp");
		Run("run 2.5");
		Assert.InRange(Pitch, -31f, -29f);
		Assert.True(Player.position.y < 100f);
		// Steps until the climb reaches the surface, capped at 200 steps.
		for (int i = 0; i < 200 && Player.position.y < 109.4f; i++)
			Host.Step();
		// past the frame that crosses it, held at the surface; the long climb ends in a jump
		for (int i = 0; i < 25; i++) {
			Host.Step();
			// Exact equality shows the height is clamped, not merely approaching the surface.
			Assert.Equal(109.4f, Player.position.y);
		}
		Assert.Contains("jumpSplashSound", Host.Sounds);
		// let go mid-jump: the shorter rise's fall stops at the surface, where the jump button works
		Run("release ButtonUp");
		Run("run 2");
		Assert.Equal(109.4f, Player.position.y);
		// Run returns text ending with this when the tap goes through.
		Assert.EndsWith("tapped btn_Jump", Run("tap btn_Jump"));
	}
}
