using UnityEngine;
using Xunit;

public class HomeTests : GameTest
{
	[Fact]
	public void TouchedPropUnlocksAndStartsAtHomeNextTime()
	{
		Run("load Killer_Whale_Sim2");
		GameObject mirror = Find("Mirror");
		Transform sparkle = mirror.transform.Find("Sparkle");
		Run("touch Mirror");
		Assert.NotNull(Find("DecorateHomePopup(Clone)"));
		Assert.Equal(Find("MirrorPlace").transform.position, mirror.transform.position);
		Assert.Contains("\"Mirror\":true", PlayerPrefs.GetString("decorationPropsUnlockArray"));
		Assert.Null(Find("MirrorSilhoutte"));
		Assert.False(sparkle.gameObject.activeSelf);
		// the next load starts it in place, its silhouette hidden; a locked prop stays in the sea
		Run("load Killer_Whale_Sim2");
		Assert.Equal(Find("MirrorPlace").transform.position, Find("Mirror").transform.position);
		Assert.Null(Find("MirrorSilhoutte"));
		Assert.NotEqual(Find("pianoPlace").transform.position, Find("piano").transform.position);
	}

	[Fact]
	public void ProgressAndMermaidDataSurviveARestart()
	{
		// the menu made the 7 cats, the first unlocked, and saved them
		Assert.Equal(7, UserPrefs.catData.Count);
		Assert.Equal(new[] { true, false, false, false, false, false, false }, UserPrefs.catData.ConvertAll(c => c.catUnlocked));
		Assert.True(PlayerPrefs.HasKey("catData"));
		UserPrefs.catData[3].currShoes = 2;
		UserPrefs.currentLevel = 4;
		UserPrefs.unlockLevelsArrays[0] = 5;
		UserPrefs.totalCoins = 70;
		UserPrefs.isSound = false;
		UserPrefs.isRatesUS = true;
		UserPrefs.decorationPropsUnlockArray["piano"] = true;
		UserPrefs.Save();
		Scenes.Boot(Host.PrefsPath);
		// loaded, not made again
		Assert.Equal(2, UserPrefs.catData[3].currShoes);
		Assert.Equal(4, UserPrefs.currentLevel);
		Assert.Equal(5, UserPrefs.unlockLevelsArrays[0]);
		Assert.Equal(70, UserPrefs.totalCoins);
		Assert.False(UserPrefs.isSound);
		Assert.True(UserPrefs.isRatesUS);
		Assert.True((bool)UserPrefs.decorationPropsUnlockArray["piano"]);
		// the cat's shoes pick the mermaid's hair
		Find("Mermaid").GetComponent<HairTextureHandler>().setHairTexture(3);
		Assert.Equal("hair4", Find("Mermaid").GetComponent<MeshRenderer>().material.name);
	}
}
