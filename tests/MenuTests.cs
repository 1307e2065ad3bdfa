/*
 * Walks the menu pages through Play. Each tap is followed by a wait long enough for the page
 * change to finish, and results are read from OnScreen, TextureOf, GUIText strings, PlayerPrefs
 * and the Menu statics.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
	/// <summary>
	/// Straight-line distance: (3, 4, 0) to the origin gives 5. It is used to show the menu camera
	/// moving toward a view point.
	/// </summary>
	static float Distance(Vector3 a, Vector3 b)
	{
		Vector3 d = a - b;
		return (float)System.Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
	}

	[Fact]
	public void FreshStartWritesDefaultsShowsCashSlidesButtonsInAndToursTheCamera()
	{
		Play play = new Play();
		play.Do("wait 1", "tap Play", "wait 2.5");
		Assert.Equal(1, PlayerPrefs.GetInt("LevelsUnlocked"));
		Assert.Equal("true", PlayerPrefs.GetString("Train1"));
		for (int i = 2; i <= 5; i++) Assert.Equal("false", PlayerPrefs.GetString("Train" + i));
		// This is read with GetString, so the fresh start must save coinscollected as the string
		// "0". In the PlayerPrefs stub, an int saved under that key would read as the default
		// instead.
		Assert.Equal("0", PlayerPrefs.GetString("coinscollected"));
		Assert.Equal("0", Play.Find("Cash").guiText.text);
		foreach (string button in new[] { "Play", "Settings", "Moregames", "storeBtnNew" }) Assert.True(Play.OnScreen(button), button);
		Assert.False(Play.OnScreen("Levelhome"));

		Transform camera = Play.Find("Menucamera").transform;
		Assert.True(Distance(camera.position, Play.Find("Intro").transform.position) < Distance(new Vector3(0, 5, -20), Play.Find("Intro").transform.position));
		play.Do("wait 7");
		// Between 10.5 and 12.5 seconds after start, the camera must close in on camview2.
		float before = Distance(camera.position, Play.Find("camview2").transform.position);
		play.Do("wait 2");
		Assert.True(Distance(camera.position, Play.Find("camview2").transform.position) < before);
	}

	[Fact]
	public void SettingsOpensTogglesTheSoundAndGoesHome()
	{
		Play play = new Play();
		play.Do("wait 3", "tap Settings", "wait 3.5");
		Assert.True(Play.OnScreen("Sound"));
		Assert.False(Play.OnScreen("Play"));
		play.Do("tap Sound");
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal("Soundoff", Play.TextureOf("Sound"));
		// The 1.1-second waits keep each tap more than a second after the accepted tap before it,
		// since the next case shows that a tap within a second is ignored.
		play.Do("wait 1.1", "tap Sound");
		Assert.Equal(1, AudioListener.volume);
		Assert.Equal("Soundon", Play.TextureOf("Sound"));
		play.Do("wait 1.1", "tap Sethome", "wait 2.5");
		Assert.True(Play.OnScreen("Play"));
		Assert.False(Play.OnScreen("Sound"));
	}

	[Fact]
	public void TapWithinASecondOfAnAcceptedTapIsIgnored()
	{
		Play play = new Play();
		// Settings comes 0.1 seconds after the accepted Play tap, so it is dropped and the level
		// page opens as Play asked.
		play.Do("wait 3", "tap Play", "wait 0.1", "tap Settings", "wait 3");
		Assert.True(Play.OnScreen("Levelhome"));
		Assert.False(Play.OnScreen("Sound"));
	}

	[Fact]
	public void StorePageOpensFromTheMenuAndTheTrainPageAndReturnsThere()
	{
		Play play = new Play();
		play.Do("wait 3", "tap storeBtnNew", "wait 2");
		Assert.True(Play.OnScreen("Noads"));
		Assert.False(Play.OnScreen("Play"));
		play.Do("tap Storehome", "wait 2.5");
		Assert.True(Play.OnScreen("Play"));
		Assert.False(Play.OnScreen("Storehome"));

		play.ToTrainPage(1);
		play.Do("tap Money", "wait 2");
		Assert.True(Play.OnScreen("Storehome"));
		Assert.False(Play.OnScreen("Select"));
		play.Do("tap Storehome", "wait 3.5");
		Assert.True(Play.OnScreen("Select"));
		Assert.False(Play.OnScreen("Storehome"));
	}

	[Fact]
	public void LevelPageSlidesItsStripGoesHomeAndOpensAnUnlockedLevel()
	{
		Play play = new Play();
		play.Do("wait 3", "tap Play", "wait 3");
		Assert.True(Play.OnScreen("Level1"));
		Assert.False(Play.OnScreen("Level6"));
		Assert.True(Distance(Play.Find("Menucamera").transform.position, Play.Find("camviewtop").transform.position) < 0.5f);
		// Level6 starts off screen. Levelnext slides the LevelsDrag strip from x 0 to -1 to bring
		// it in, and Levelprevious slides it back.
		play.Do("tap Levelnext", "wait 1.5");
		Assert.Equal(-1, Play.Find("LevelsDrag").transform.position.x, 3);
		Assert.True(Play.OnScreen("Level6"));
		play.Do("tap Levelprevious", "wait 1.5");
		Assert.Equal(0, Play.Find("LevelsDrag").transform.position.x, 3);
		play.Do("tap Levelhome", "wait 2.5");
		Assert.True(Play.OnScreen("Play"));
		Assert.False(Play.OnScreen("Levelhome"));

		play.Do("tap Play", "wait 3");
		Assert.True(Play.OnScreen("Levelplay"));
		play.Do("tap Level1", "wait 3.5");
		Assert.Equal(1, Menu.Levelnumber);
		Assert.True(Play.OnScreen("Select"));
		Assert.False(Play.OnScreen("Levelhome"));
	}

	static void AssertShown(string parent, int train)
	{
		// Every child is checked, so the assertion fails if any child other than the one named
		// "Train N" is active, or if that one is not.
		foreach (Transform child in Play.Find(parent).transform)
			Assert.Equal(child.name == "Train " + train, child.gameObject.activeSelf);
	}

	[Fact]
	public void NextAndPreviousShowEachTrainWithItsLockAndGoBackToTheLevels()
	{
		Play play = new Play();
		play.ToTrainPage(1);
		play.Do("tap Next", "wait 0.5");
		Assert.Equal(2, Menu.Trainnumber);
		AssertShown("Trainengines", 2);
		AssertShown("Bogies", 2);
		Assert.Equal("Train2", Play.TextureOf("Trainname"));
		Assert.Equal("1450cc", Play.Find("weight").guiText.text);
		Assert.Equal("1000cc", Play.Find("capacity").guiText.text);
		Assert.Equal("25,000", Play.Find("Price").guiText.text);
		// A locked train shows no Select texture and offers Upgradebuy. The owned train 1 below
		// shows an empty price, the Unlock texture and no buy button.
		Assert.Null(Play.TextureOf("Select"));
		Assert.True(Play.OnScreen("Upgradebuy"));

		play.Do("tap Previous", "wait 0.5");
		Assert.Equal(1, Menu.Trainnumber);
		AssertShown("Trainengines", 1);
		AssertShown("Bogies", 1);
		Assert.Equal("", Play.Find("Price").guiText.text);
		Assert.Equal("Unlock", Play.TextureOf("Select"));
		Assert.False(Play.OnScreen("Upgradebuy"));

		play.Do("tap Upgradehome", "wait 3");
		Assert.True(Play.OnScreen("Levelhome"));
		Assert.False(Play.OnScreen("Select"));
		Assert.False(Play.OnScreen("Upgrademoregames"));
		Assert.Contains("More games", play.Do("tap Level1", "wait 3.5", "tap Upgrademoregames"));
	}

	[Fact]
	public void BuyingATrainWithMoreThanItsPriceTakesThePriceAndUnlocksIt()
	{
		Play play = new Play();
		PlayerPrefs.SetInt("coinscollected", 30000);
		play.ToTrainPage(1);
		play.Do("tap Next", "wait 0.5", "tap Upgradebuy", "wait 0.5");
		// 30000 coins less the 25000 price leaves 5000, which is saved as an int and shown as
		// Cash.
		Assert.Equal(5000, PlayerPrefs.GetInt("coinscollected"));
		Assert.Equal("true", PlayerPrefs.GetString("Train2"));
		Assert.Equal("5000", Play.Find("Cash").guiText.text);
		Assert.Equal("Unlock", Play.TextureOf("Select"));
	}

	[Fact]
	public void SelectLoadsTheLevelThroughLoadingOnlyForAnOwnedTrain()
	{
		Play play = new Play();
		PlayerPrefs.SetInt("LevelsUnlocked", 3);
		play.ToTrainPage(3);
		// Next from train 1 reaches train 2, which is unowned on a fresh start, so Select stays on
		// the menu. Previous returns to train 1, whose Select goes through the Loading scene to
		// Level3.
		play.Do("tap Next", "tap Select", "wait 0.5");
		Assert.Equal("Menu", Application.loadedLevelName);
		play.Do("tap Previous", "tap Select", "wait 0.1");
		Assert.Equal("Loading", Application.loadedLevelName);
		Rect bg = Play.Find("Loadingbg").guiTexture.GetScreenRect();
		Assert.Equal(new Rect(0, 0, 1280, 720), bg);
		play.Do("wait 1.5");
		Assert.Equal("Level3", Application.loadedLevelName);
	}

	[Fact]
	public void LockedLevelsTrainBoundsAndAnExactPriceChangeNothing()
	{
		Play play = new Play();
		PlayerPrefs.SetInt("coinscollected", 25000);
		play.Do("wait 3", "tap Play", "wait 3", "tap Level2", "wait 3.5");
		// LevelsUnlocked is 1 on a fresh start, so Level2 is locked: Levelnumber stays 0 and no
		// train page opens.
		Assert.Equal(0, Menu.Levelnumber);
		Assert.False(Play.OnScreen("Select"));

		play.Do("tap Level1", "wait 3.5", "tap Previous");
		Assert.Equal(1, Menu.Trainnumber);
		play.Do("tap Next", "tap Upgradebuy");
		// With exactly the 25000 price nothing is bought, so a purchase needs strictly more coins
		// than the price.
		Assert.Equal(25000, PlayerPrefs.GetInt("coinscollected"));
		Assert.Equal("false", PlayerPrefs.GetString("Train2"));
		play.Do("tap Next", "tap Next", "tap Next", "tap Next");
		// Previous at train 1 stays at 1. Four Next taps from train 2 would reach 6 but stop at 5.
		Assert.Equal(5, Menu.Trainnumber);
	}
}
