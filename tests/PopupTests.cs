using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PopupTests : GameTest
{
	[Fact]
	public void SmallPopupsAndLoadingScreen()
	{
		// thank-you shows the purchase text; in-app message says to restore; both close
		Assert.True(Find("PurchaseText").GetComponent<Image>().enabled);
		Assert.False(Find("UnlockedText").GetComponent<Image>().enabled);
		Assert.Equal("You have already purchased this product. Press restore", Find("Message").GetComponent<Text>().text);
		Run("tap btn_Ok");
		Run("tap btn_InAppCancel");
		Assert.Null(Find("LevelThankyou") ?? Find("InAppMessage"));
		// no-more-ads cancel goes to level selection
		Run("tap btn_NoMoreAdsCancel");
		Assert.Null(Find("NoMoreAds"));
		Assert.Equal(GameManager.GameState.LEVELSELECTIONMENU, GameManager.Instance.GetCurrentGameState());
		// rate-us yes opens the rate popup
		Run("tap btn_RateYes");
		Assert.NotNull(Find("LevelRateUs(Clone)"));
		Assert.Null(Find("RateUsConfirmation"));
		// rate-us no, over a level-complete panel it hid: flag saved, panel shown again
		Run("load MenuScene");
		GameManager.Instance.ChangeState(GameManager.GameState.LEVELCOMPLETE);
		CanvasGroup complete = Find("LevelComplete(Clone)").GetComponent<CanvasGroup>();
		complete.alpha = 0f;
		Run("tap btn_RateNo");
		Assert.Equal(1, PlayerPrefs.GetInt("isRatesUS"));
		Assert.Equal(1f, complete.alpha);
		Assert.Null(Find("RateUsConfirmation"));
		// a restart shows the loading screen before the scene goes
		Run("load Killer_Whale_Sim2");
		Run("tap btn_Pause");
		Find("btn_Restart").GetComponent<Button>().onClick.Invoke();
		Assert.NotNull(Find("LoadingPanel"));
	}
}
