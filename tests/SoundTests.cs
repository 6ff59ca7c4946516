using UnityEngine;
using Xunit;

public class SoundTests : GameTest
{
	[Fact]
	public void SoundManagerMutesAndPlaysTheGamesSounds()
	{
		SoundManager sound = SoundManager.Instance;
		AudioSource music = sound.GetComponent<AudioSource>();
		// music off mutes both music sources alone; sound off mutes all, sound on unmutes all
		Run("tap btn_Settings");
		Run("tap MusicToggle");
		Assert.True(music.mute && sound.BackgroundSoundSource.mute);
		Assert.False(sound.gamePlayEffectsSource.mute || sound.runSoundSource.mute);
		Run("tap SoundToggle");
		Assert.True(sound.gamePlayEffectsSource.mute && sound.BackgroundSoundSource.mute && sound.runSoundSource.mute);
		Run("tap SoundToggle");
		Assert.False(music.mute || sound.gamePlayEffectsSource.mute || sound.BackgroundSoundSource.mute || sound.runSoundSource.mute);
		Run("tap btn_Cancel");
		Run("load Killer_Whale_Sim2");
		Host.Sounds.Clear();
		// a diver eaten and a boat hit
		Run("touch Male_diver");
		Run("touch SpeedBoat");
		Assert.Equal(new[] { "man", "boatHitSound" }, Host.Sounds.FindAll(s => s == "man" || s == "boatHitSound"));
		// the run loop starts once while swimming and stops on release
		Host.Sounds.Clear();
		Run("stick 0 1");
		Run("run 1");
		Assert.Single(Host.Sounds, "playerRunSound");
		Assert.True(sound.runSoundSource.isPlaying);
		Run("stick 0 0");
		Run("run 0.1");
		Assert.False(sound.runSoundSource.isPlaying);
	}
}
