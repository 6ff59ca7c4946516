/*
 * Checks the store: the hint menu's trade of gems for hints, package purchases that credit only
 * when the billing stub is told to pay, and the logging of the services at start-up. HintMenu
 * reaches the hint menu through Play and then Career. Values are read from both UserPrefs and
 * PlayerPrefs to show they were saved.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class StoreTests : GameTest
{
	static void HintMenu()
	{
		Run("tap btn_PlayMM");
		Run("tap btn_Career");
	}

	[Fact]
	public void HintMenuTradesGemsForHintsAndCancels()
	{
		HintMenu();
		// One trade costs 2 gems and gives 3 hints, so 5 gems leave 3.
		UserPrefs.totalGems = 5;
		Run("tap btn_Buy");
		Assert.Equal(3, UserPrefs.totalGems);
		Assert.Equal(3, UserPrefs.hints);
		Host.Sounds.Clear();
		Run("tap btn_Cancel");
		// Cancel only plays the click sound.
		Assert.Equal(new[] { "buttonClickSound" }, Host.Sounds);
		Assert.Equal(3, UserPrefs.hints);
	}

	// below 2 gems the store is asked (and answers unpaid); at 2 the trade is made
	[Fact]
	public void HintTradeNeedsTwoGems()
	{
		HintMenu();
		UserPrefs.totalGems = 1;
		// With fewer than 2 gems, Buy asks for a coin package instead, which fails unpaid and
		// credits nothing.
		Run("tap btn_Buy");
		Assert.Equal(1, UserPrefs.totalGems);
		Assert.Equal(0, UserPrefs.hints);
		Assert.Equal(0, UserPrefs.totalCoins);
		Assert.Contains("Purchase of com.brilaro.mermaid.coins6500 failed: not paid", Host.Log);
		UserPrefs.totalGems = 2;
		Run("tap btn_Buy");
		// The default of -1 tells a saved 0 apart from a missing key.
		Assert.Equal(0, PlayerPrefs.GetInt("totalGems", -1));
		Assert.Equal(3, PlayerPrefs.GetInt("hints"));
		Assert.Equal("3", Find("lbl_HintCount").GetComponent<Text>().text);
	}

	[Fact]
	public void PurchaseCreditsOnlyWhenPaid()
	{
		string package = "com.brilaro.mermaid.coins2500gems8";
		GameManager.Instance.PurchasePackage(package);
		Assert.Equal(0, UserPrefs.totalCoins + UserPrefs.totalGems);
		Assert.Contains("Purchase of " + package + " failed: not paid", Host.Log);
		// PayNext lets only the next purchase through: 2500 coins and 8 gems.
		Billing.PayNext();
		GameManager.Instance.PurchasePackage(package);
		Assert.Equal(2500, PlayerPrefs.GetInt("totalCoins"));
		Assert.Equal(8, PlayerPrefs.GetInt("totalGems"));
		// paid once only
		GameManager.Instance.PurchasePackage(package);
		Assert.Equal(2500, UserPrefs.totalCoins);
	}

	[Fact]
	public void ServicesStartTrackLogAndRequestAds()
	{
		Assert.Single(Host.Log, "Tapstream: tracker created for brilaro");
		Run("tap btn_PlayMM");
		Assert.Contains("MainMenu:Play", GAManager.Instance.events);
		Run("load Killer_Whale_Sim2");
		// kept across the load, and not made again
		Assert.NotNull(Object.FindObjectOfType<TapStreamManager>());
		Assert.Single(Host.Log, "Tapstream: tracker created for brilaro");
		Run("tap btn_Pause");
		Run("tap btn_Restart");
		// The restart logs exactly two ad lines.
		Assert.Equal(2, Host.Log.FindAll(l => l.StartsWith("Ads: ")).Count);
		// an Amazon build makes no tracker
		UserPrefs.isAmazonBuild = true;
		UserPrefs.Save();
		// Boot reruns start-up from the saved prefs, so the isAmazonBuild flag is read there.
		Scenes.Boot(Host.PrefsPath);
		Assert.DoesNotContain("Tapstream: tracker created for brilaro", Host.Log);
	}
}
