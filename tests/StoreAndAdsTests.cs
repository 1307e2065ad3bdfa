/*
 * Exercises the store, promo code and ad flows through a fresh Play session per test, which runs
 * scripted steps (waits, taps, typed text, hits, level entries) and returns the text they
 * produced. Assertions check that text together with the PlayerPrefs keys left behind. Where
 * prefs, the promo code or the ad delay must shape a run, the test sets them before the steps they
 * affect.
 */
using UnityEngine;
using Xunit;

public class StoreAndAdsTests
{
	[Fact]
	public void StoreOffersSendTheirPurchaseAndComeBackUnpaid()
	{
		Play play = new Play();
		play.Do("wait 3", "tap storeBtnNew", "wait 2");
		// The three expected product ids are the shared prefix plus the tapped offer names in
		// lower case.
		string said = play.Do("tap Noads", "tap Unlockalllevels", "tap Unlockalltrains", "wait 0.5");
		foreach (string product in new[] { "noads", "unlockalllevels", "unlockalltrains" })
			Assert.Contains("Purchase requested: com.integer.traindriversimulatorpro." + product, said);
		Assert.Contains("Purchase answered: not paid", said);
		// An unpaid answer must leave every unlock at its default: no NoAds key, one level and
		// Train5 still "false".
		Assert.False(PlayerPrefs.HasKey("NoAds"));
		Assert.Equal(1, PlayerPrefs.GetInt("LevelsUnlocked"));
		Assert.Equal("false", PlayerPrefs.GetString("Train5"));
	}

	[Fact]
	public void OwnedOffersAreHiddenAndATapWhereTheyWereSendsNothing()
	{
		Play play = new Play();
		PlayerPrefs.SetString("NoAds", "true");
		PlayerPrefs.SetInt("LevelsUnlocked", 10);
		// Owning trains 2 to 5, ten levels and NoAds counts as owning all three offers before the
		// store opens.
		for (int i = 2; i <= 5; i++) PlayerPrefs.SetString("Train" + i, "true");
		play.Do("wait 3", "tap storeBtnNew", "wait 2");
		foreach (string offer in new[] { "Noads", "Unlockalllevels", "Unlockalltrains" }) Assert.Null(GameObject.Find(offer));
		// Presses at 20%, 50% and 80% of the width and 53% of the height; on a 1000x600 screen
		// these land at (200,318), (500,318) and (800,318).
		foreach (float x in new[] { 0.2f, 0.5f, 0.8f }) Host.Press(new Vector2(x * Screen.width, 0.53f * Screen.height), Game.Frame);
		Assert.True(Play.OnScreen("Storehome"));
		Assert.DoesNotContain("Purchase", play.Output);
	}

	[Fact]
	public void PromoCodeRefusesWrongAndEmptyCodes()
	{
		Play play = new Play();
		play.Do("wait 3", "tap Settings", "wait 3.5");
		// The empty string is submitted as a code, and each attempt waits 1.1 seconds for its
		// message.
		string said = play.Do("tap PromoCode", "letmein", "wait 1.1", "tap PromoCode", "", "wait 1.1");
		Assert.Contains("Promo code popup: Enter Promo Code to unlock all Levels and Trains", said);
		// Split returns one more piece than there are matches, so a result of 2 means both codes
		// were refused.
		Assert.Equal(2, said.Split("PromoCode is incorrect..").Length - 1);
		Assert.Equal(1, PlayerPrefs.GetInt("LevelsUnlocked"));
		Assert.Equal("false", PlayerPrefs.GetString("Train2"));
	}

	[Fact]
	public void PromoCodeSetByTheTestUnlocksEverythingOnceIgnoringCase()
	{
		Play play = new Play();
		IntegerAdsManager.Instance.PromoCode = "Spring2026";
		play.Do("wait 3", "tap Settings", "wait 3.5");
		// The code is set in mixed case but typed in upper case here and lower case below, so both
		// entries rely on case being ignored.
		string said = play.Do("tap PromoCode", "SPRING2026", "wait 1.1");
		Assert.Contains("PromoCode is correct..", said);
		// A correct code raises LevelsUnlocked from 1 to 11.
		Assert.Equal(11, PlayerPrefs.GetInt("LevelsUnlocked"));
		for (int i = 2; i <= 5; i++) Assert.Equal("true", PlayerPrefs.GetString("Train" + i));
		Assert.Contains("PromoCode used already", play.Do("tap PromoCode", "spring2026"));
	}

	[Fact]
	public void EachScreenAsksForItsListedAdsRatesAfterLevelThreeAndOpensMoreGames()
	{
		Play play = new Play();
		PlayerPrefs.SetInt("LevelsUnlocked", 3);
		string said = play.Do("wait 3", "tap Moregames");
		Assert.Contains("Interstitial shown", said);
		Assert.Contains("More games: publisher page publisher", said);

		play.Do("wait 1");
		play.ToLevel(3);
		said = play.Do("enter Frontcheck1", "wait 5.5");
		Assert.Contains("Popup ad by publisher, left icon market://details?id=complete.left", said);
		Assert.DoesNotContain("right icon", said);
		Assert.DoesNotContain("Interstitial shown", said);
		Assert.Contains("Rate this game popup", said);

		// With the delay at zero, the failed run below is expected to show an interstitial that
		// the completed level did not.
		AdIDs.AdDelayTime = 0;
		said = play.Do("tap Restart", "wait 1", "hit Obstacle", "wait 2.5", "tap Moregames");
		Assert.Contains("Popup ad by publisher, left icon market://details?id=fail.left, right icon market://details?id=fail.right", said);
		Assert.Contains("Interstitial shown", said);
		Assert.DoesNotContain("Rate this game popup", said);
		Assert.Contains("More games: publisher page publisher", said);
	}

	[Fact]
	public void AdRulesUnlistedPopupHeldBackInterstitialAndNoAdsAfterTheSocialButton()
	{
		Play play = new Play();
		string said = play.Do("wait 3");
		Assert.DoesNotContain("Popup ad", said);
		play.ToLevel(1);
		said = play.Do("hit Obstacle", "wait 2.5");
		Assert.Contains("Popup ad by publisher", said);
		Assert.DoesNotContain("Interstitial shown", said);

		play = new Play();
		PlayerPrefs.SetString("NoAds", "true");
		said = play.Do("wait 1");
		Assert.Contains("Google+ button hidden", said);
		Assert.DoesNotContain("Interstitial shown", said);
	}
}
