using RAIN.Core;
using UnityEngine;
using Xunit;

public class CreatureTests : GameTest
{
	static void Sea()
	{
		Run("load Killer_Whale_Sim2");
	}

	[Fact]
	public void CreaturesWakeSleepMoveStingAndGetTargets()
	{
		Sea();
		GameObject tropical = Find("Tropical"), sardine = Find("Sardine"), turtle = Find("Turtle"), buoy = Find("Buoy");
		// the buoy bobs down, then up
		float top = buoy.transform.position.y;
		Run("run 2.8");
		Assert.True(buoy.transform.position.y < top - 2.5f);
		Run("run 2.9");
		Assert.True(buoy.transform.position.y > top - 0.5f);
		// out of the detection sphere an animal sleeps and stays put
		Run("leave DetectionSphere Tropical");
		Assert.False(tropical.GetComponent<Animator>().enabled);
		Vector3 start = tropical.transform.position, sardineStart = sardine.transform.position;
		Run("run 1");
		Assert.Equal(start, tropical.transform.position);
		// back in it wanders near its place; the waypoint follower heads for WayPoint1
		Run("touch DetectionSphere Tropical");
		Run("run 1");
		Assert.True(tropical.GetComponent<Animator>().enabled);
		Assert.InRange(Vector3.Distance(start, tropical.transform.position), 0.01f, 2.7f);
		Assert.True(sardine.transform.position.z < sardineStart.z - 0.2f);
		// inside the kinematic zone: a friendly animal and a human, not the dolphin
		Assert.True(tropical.GetComponent<Rigidbody>().isKinematic);
		Assert.True(Find("Female_diver").GetComponent<Rigidbody>().isKinematic);
		Assert.False(Find("Dolphin").GetComponent<Rigidbody>().isKinematic);
		// the jellyfish drifts once awake and stings on contact
		GameObject jelly = Find("JellyFish");
		float y = jelly.transform.position.y;
		Run("touch DetectionSphere JellyFish");
		Run("run 1");
		Assert.NotEqual(y, jelly.transform.position.y);
		Run("touch JellyFish");
		Assert.Equal(0.93f, Find("HealthBar").GetComponent<UnityEngine.UI.Image>().fillAmount, 3);
		// the range script sleeps and wakes the turtle's AI; its child trigger picks a running point
		Run("leave DetectionSphere Turtle");
		Assert.False(turtle.GetComponentInChildren<AIRig>().enabled || turtle.GetComponent<StartSwimming>().enabled);
		Run("touch DetectionSphere Turtle");
		Assert.True(turtle.GetComponentInChildren<AIRig>().enabled && turtle.GetComponent<StartSwimming>().enabled);
		Run("touch ChangePathTrigger");
		Assert.Contains(turtle.GetComponentInChildren<AIRig>().AI.WorkingMemory.GetItem<GameObject>("Target"), Find("Manager").GetComponent<Refrences>().RunningPoints);
	}

	// a scarable animal flees a player it meets; the turtle swims in water and runs on land
	[Fact]
	public void CreaturesMetByThePlayerOrWaterReact()
	{
		Sea();
		GameObject player = Scenes.Player, tropical = Find("Tropical"), turtle = Find("Turtle");
		float near = Vector3.Distance(player.transform.position, tropical.transform.position);
		Run("touch Tropical");
		Run("run 2");
		Assert.True(Vector3.Distance(player.transform.position, tropical.transform.position) > near + 4f);
		Run("touch Turtle Water");
		Assert.True(turtle.GetComponent<Animator>().GetBool("Swim"));
		Assert.True(turtle.GetComponentInChildren<AIRig>().AI.WorkingMemory.GetItem<bool>("UnderAttack"));
		Run("touch Turtle Land");
		Assert.True(turtle.GetComponentInChildren<AIRig>().AI.WorkingMemory.GetItem<bool>("OnLand"));
	}

	[Fact]
	public void EatenCreatureRespawnsByNameAtItsPlaceTwoSecondsLater()
	{
		Sea();
		Vector3 place = Find("Male_diver").transform.position;
		Run("touch Male_diver");
		Assert.Null(Find("Male_diver"));
		Run("run 1.9");
		Assert.Null(Find("Male_diver(Clone)"));
		Run("run 0.2");
		Assert.Equal(place, Find("Male_diver(Clone)").transform.position);
	}

	// two saves before a spawn: each creature back once, at its own place, 2 s after its own save
	[Fact]
	public void RespawnQueueKeepsEachSave()
	{
		Sea();
		Vector3 diver = Find("Male_diver").transform.position, shark = Find("Shark").transform.position;
		Run("tap btn_Bite");
		Run("run 1");
		Run("touch Male_diver");
		Run("run 0.6");
		Run("tap btn_Bite");
		Assert.Null(Find("Shark"));
		Run("run 1.4");
		Assert.Equal(diver, Find("Male_diver(Clone)").transform.position);
		Assert.Null(Find("Shark(Clone)"));
		Run("run 0.6");
		Assert.Equal(shark, Find("Shark(Clone)").transform.position);
		Run("run 3");
		// once each: renamed, no other copy is left to find
		Find("Male_diver(Clone)").name = Find("Shark(Clone)").name = "seen";
		Assert.Null(Find("Male_diver(Clone)") ?? Find("Shark(Clone)"));
	}
}
