using UnityEngine;
using UnityStandardAssets.Utility;
using Xunit;

public class ViewTests : GameTest
{
	[Fact]
	public void CameraSeesUnderWaterZoomsAndFollows()
	{
		Material sky = new Material();
		RenderSettings.skybox = sky;
		RenderSettings.fog = false;
		Run("load Killer_Whale_Sim2");
		Camera camera = Camera.main;
		// under water: fog, no skybox; cull distances; the surface scrolls; the radar blip
		Assert.True(RenderSettings.fog);
		Assert.Null(RenderSettings.skybox);
		Assert.Equal(RenderSettings.fogColor, camera.backgroundColor);
		Assert.Equal(150f, camera.layerCullDistances[10]);
		Assert.Equal(Time.time * 0.1f, Find("WaterSurface").GetComponent<MeshRenderer>().material.mainTextureOffset.y, 3);
		Assert.True(Vector3.Distance(new Vector3(20f, 20f, 0f), Find("PlayerBlip").transform.localPosition) < 0.01f);
		// two fingers moving apart zoom in
		Run("finger 100 0 200 0");
		Run("finger 0 0 300 0");
		Assert.True(camera.fieldOfView < 60f);
		Run("lift");
		// the camera point eases back to its place
		Transform body = Find("EmptyBody2").transform;
		body.localPosition = Vector3.zero;
		Run("run 3");
		Assert.True(Vector3.Distance(body.localPosition, new Vector3(0f, 2f, -1f)) < 0.1f);
		// after a kill by bite the camera follows the player again
		camera.GetComponent<SmoothFollow>().target = Find("Shark").transform;
		Run("tap btn_Bite");
		Run("run 1");
		Run("tap btn_Bite");
		Run("run 3");
		Assert.Equal(body, camera.GetComponent<SmoothFollow>().target);
		// at the surface: no bubbles, the skybox back
		Run("press ButtonUp");
		Run("run 3");
		Assert.False(Find("Bubbles").GetComponent<ParticleSystem>().isPlaying);
		Assert.Equal(sky, RenderSettings.skybox);
		Assert.False(RenderSettings.fog);
		// a scene that starts with the camera above the water keeps the surface's fog colour
		RenderSettings.fogColor = Color.white;
		Application.LoadLevel("Killer_Whale_Sim2");
		Host.Step();
		Camera.main.GetComponent<UnderWater>().underwaterLevel = 0;
		Host.Step();
		Assert.Equal(Color.white, RenderSettings.fogColor);
	}

	[Fact]
	public void EffectsAndHudBitsRun()
	{
		// the menu's glow and exclamation mark spin
		Run("run 1");
		Assert.NotEqual(0f, Find("Glow").transform.eulerAngles.z);
		Assert.Equal(20f, Find("Exclamation").transform.eulerAngles.y, 0);
		Run("load Killer_Whale_Sim2");
		// flock members at their places, the hint button punches, the score text fades
		Assert.Equal(Find("FlockPosition1").transform.position, Find("Member1(Clone)").transform.position);
		Assert.NotNull(Find("HintButton").GetComponent<iTween>());
		Run("run 1.1");
		Assert.NotNull(Find("MissionTypeWriter(Clone)"));
		Assert.Null(Find("ScoreText"));
		// the one-shot effects stop after 3 s and go once their particles are gone
		Run("run 8");
		Assert.Null(Find("BubbleBurst") ?? Find("BloodSplash"));
		// a touch makes a joystick, its end removes it
		Run("finger 200 150");
		Assert.NotNull(Find("Single Joystick(Clone)"));
		Run("lift");
		Assert.Null(Find("Single Joystick(Clone)"));
		// Space lets the ragdoll fall
		Assert.True(Find("Hips").GetComponent<Rigidbody>().isKinematic);
		Run("key Space");
		Assert.False(Find("Hips").GetComponent<Rigidbody>().isKinematic || Find("Ragdoll").GetComponent<Animator>().enabled);
		// on the beach trigger the player is marked as landed
		Run("touch Beach");
		Assert.True(Scenes.Player.GetComponent<CrocodileJumpOnBeach>().TriggeredLand);
	}
}
