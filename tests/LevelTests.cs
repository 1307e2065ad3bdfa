/*
 * Plays levels end to end through Play and checks the scene, saved PlayerPrefs, Time.timeScale and
 * printed text. Each test builds its own Play first, so the game's static values start as at
 * launch. Commands such as tap, wait, enter, leave and hit then drive the game, and each wait is
 * sized to outlast a timed step before the next assertion.
 */
using UnityEngine;
using Xunit;

public class LevelTests
{
	/// <summary>
	/// A page counts as shown when GameObject.Find returns it at all, while OnScreen in Play checks
	/// whether the centre of its GUITexture lies on screen.
	/// </summary>
	static bool Shown(string page) { return GameObject.Find(page) != null; }

	[Fact]
	public void LevelSpawnsTheChosenTrainAndTheIntroHandsOverToTheFollowCamera()
	{
		Play play = new Play();
		// Marks train 3 as owned. The two Next taps below move from train 1 to train 3, and a
		// MenuTests case shows that Select on an unowned train stays on the menu.
		PlayerPrefs.SetString("Train3", "true");
		play.ToTrainPage(1);
		play.Do("tap Next", "tap Next", "tap Select", "wait 1.2");
		GameObject train = GameObject.FindWithTag("Playerbody");
		Assert.Equal("Train3(Clone)", train.name);
		Assert.Equal(Play.Find("Spawnpoint").transform.position, train.transform.position);
		foreach (Transform point in Play.Find("Finishpoints").transform)
			Assert.Equal(point.name == "Point3", point.gameObject.activeSelf);

		Transform camera = Play.Find("Levelcamera").transform;
		// The intro camera is expected on Campoint1 here and one point further after each
		// one-second wait, with camfollow still off.
		Assert.Equal(Play.Find("Campoint1").transform.position, camera.position);
		play.Do("wait 1");
		Assert.Equal(Play.Find("Campoint2").transform.position, camera.position);
		play.Do("wait 1");
		Assert.Equal(Play.Find("Campoint3").transform.position, camera.position);
		Assert.False(Play.Find("Levelcamera").GetComponent<camfollow>().enabled);
		play.Do("wait 1.5");
		Assert.True(Play.Find("Levelcamera").GetComponent<camfollow>().enabled);
		Assert.False(Play.Find("Levelcamera").GetComponent<Intro>().enabled);
		Assert.NotEqual(Play.Find("Campoint3").transform.position, camera.position);
		Assert.Null(GameObject.Find("Body_Main_04"));

		GUIText title = Play.Find("Leveltitle").guiText;
		Assert.Equal(0.935f, title.transform.position.y, 3);
		// On a 1280-wide screen, as the Loading case in MenuTests sees, Screen.width / 15 is
		// integer division giving 85, so the font size must stay below 85.
		Assert.True(title.fontSize < Screen.width / 15);
	}

	[Fact]
	public void HoldingTheFinishShowsTheScorePaysUnlocksAndNextOpensTheTrainPage()
	{
		Play play = new Play();
		play.ToLevel(1);
		play.Do("enter Frontcheck1", "wait 3.5");
		Assert.True(Shown("Levelcomplete"));
		int score = Leveltarget.mee.Levelscore;
		Assert.InRange(score, 11000, 11900);
		Assert.Equal(0, score % 100);
		Assert.Equal("" + score, Play.Find("Levelscore").guiText.text);
		// The total is the score times 2.5, written as float text. For a score of 11300 that is
		// 28250, which is also saved as whole coins and shown as Cash.
		Assert.Equal("" + score * 2.5f, Play.Find("Totalscore").guiText.text);
		Assert.Equal((int)(score * 2.5f), PlayerPrefs.GetInt("coinscollected"));
		Assert.Equal("" + (int)(score * 2.5f), Play.Find("Cash").guiText.text);
		Assert.Equal(2, PlayerPrefs.GetInt("LevelsUnlocked"));
		Assert.Equal("rank/1", Play.TextureOf("Rank"));
		string said = play.Do("wait 1", "tap Facebook");
		Assert.Contains("Share sheet", said);

		play.Do("tap Restart", "wait 0.5");
		Assert.Equal("Level1", Application.loadedLevelName);
		Assert.False(Shown("Levelcomplete"));
		// On this second finish, Next comes after 4.5 seconds and returns to the menu on the train
		// page for level 2, with Select on screen and Play off.
		play.Do("enter Frontcheck1", "wait 4.5", "tap Next", "wait 3.5");
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Equal(2, Menu.Levelnumber);
		Assert.True(Play.OnScreen("Select"));
		Assert.False(Play.OnScreen("Play"));
	}

	[Fact]
	public void FinishingLevelTenOpensThePlainMenu()
	{
		Play play = new Play();
		PlayerPrefs.SetInt("LevelsUnlocked", 10);
		play.ToLevel(10);
		// Unlike the level 1 case, Next after level 10 lands on the main menu page, and
		// LevelsUnlocked still rises from 10 to 11.
		play.Do("enter Frontcheck1", "wait 4.5", "tap Next", "wait 3");
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Equal(11, PlayerPrefs.GetInt("LevelsUnlocked"));
		Assert.True(Play.OnScreen("Play"));
		Assert.False(Play.OnScreen("Select"));
	}

	[Fact]
	public void CrashExplodesShowsTheFailPageStopsTimeAndHomeRestartsIt()
	{
		Play play = new Play();
		play.ToLevel(1);
		play.Do("hit Obstacle");
		Assert.NotNull(GameObject.Find("Explosion(Clone)"));
		Assert.True(Play.Find("Crashsound").audio.isPlaying);
		Assert.False(Play.Find("Trainsound").audio.isPlaying);
		play.Do("wait 0.5");
		Assert.True(Shown("Levelfail"));
		Assert.False(Play.OnScreen("Accel"));
		Assert.False(Play.OnScreen("Left"));
		// Half a second after the crash, the fail page shows and the controls are hidden while
		// time still runs. Five seconds later time is stopped and the explosion is gone.
		Assert.Equal(1, Time.timeScale);
		play.Do("wait 5");
		Assert.Equal(0, Time.timeScale);
		Assert.Null(GameObject.Find("Explosion(Clone)"));
		play.Do("tap Home", "wait 0.5");
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void CrashRulesEachPathShowsTheFailPageOnlyWithItsFlagAndRestartRunsTime()
	{
		Play play = new Play();
		play.ToLevel(1);
		// Entering the Obstacle trigger is not a crash, but hitting Traincrash is.
		play.Do("enter Obstacle", "wait 0.5");
		Assert.False(Shown("Levelfail"));
		play.Do("hit Traincrash", "wait 0.5");
		Assert.True(Shown("Levelfail"));
		GameObject other = Play.Find("Traincrash");
		Assert.Equal(8, other.layer);
		Assert.Equal(0.1f, other.rigidbody.mass);
		Assert.Equal(RigidbodyInterpolation.Interpolate, other.rigidbody.interpolation);
		// Once the level has failed, holding the finish for 5.5 seconds gives no completion and
		// time stays at 0.
		play.Do("enter Frontcheck1", "wait 5.5");
		Assert.False(Shown("Levelcomplete"));
		Assert.Equal(0, Time.timeScale);
		play.Do("tap Restart", "wait 0.5");
		Assert.Equal("Level1", Application.loadedLevelName);
		Assert.Equal(1, Time.timeScale);
		Assert.False(Shown("Levelfail"));
		play.Do("enter Frontborder1", "wait 0.5");
		Assert.True(Shown("Levelfail"));
	}

	[Fact]
	public void FinishRulesLeavingEarlyGivesNothingAndLateOrReplayedFinishesPayLess()
	{
		Play play = new Play();
		PlayerPrefs.SetInt("LevelsUnlocked", 3);
		play.ToLevel(2);
		// After 60 seconds of play, staying in Frontcheck1 for only one second and then leaving
		// gives no completion.
		play.Do("wait 60", "enter Frontcheck1", "wait 1", "leave Frontcheck1", "wait 3");
		Assert.False(Shown("Levelcomplete"));
		play.Do("enter Frontcheck1", "wait 3.5");
		Assert.True(Shown("Levelcomplete"));
		Assert.True(Leveltarget.mee.Finishedtime <= Leveltarget.mee.Timeseconds / 2);
		// This finish pays the score times 2 rather than 2.5 (for 11000 that is 22000), and
		// replaying level 2 with 3 levels unlocked leaves LevelsUnlocked at 3.
		Assert.Equal("" + Leveltarget.mee.Levelscore * 2, Play.Find("Totalscore").guiText.text);
		Assert.Equal(3, PlayerPrefs.GetInt("LevelsUnlocked"));
		play.Do("hit Obstacle", "wait 0.5");
		Assert.False(Shown("Levelfail"));
	}

	[Fact]
	public void TutorialTriggersShowTheirHintOnceAndSlowOrStopTime()
	{
		// Each case starts a new Play, because a hint that has been used prints its No line
		// instead of showing again. The expected timeScale is 0.05 for the turn hint and 0 for the
		// other two.
		foreach ((string trigger, string hint, float scale) in new[] { ("Helptrigger", "Turntrack", 0.05f), ("Traintrigger", "Traintrack", 0f), ("Braketrigger", "Brake", 0f) })
		{
			Play play = new Play();
			play.ToLevel(1);
			play.Do("enter " + trigger, "wait 1.5");
			Assert.Equal(scale, Time.timeScale, 3);
			Assert.True(Play.OnScreen(hint), hint);
			Assert.True(Play.Find(hint).guiTexture.color.a > 0.4f, hint);
			Assert.Contains("No " + trigger, play.Do("enter " + trigger));
		}
	}

	[Fact]
	public void TrainNumberZeroSpawnsTrainFour()
	{
		Play play = new Play();
		play.Do("wait 0.1");
		// The value is set after the first wait, and then Level1 loads directly without the menu
		// pages, so the level sees train number 0 and must spawn Train4.
		Menu.Trainnumber = 0;
		Application.LoadLevel("Level1");
		play.Do("wait 0.1");
		Assert.Equal("Train4(Clone)", GameObject.FindWithTag("Playerbody").name);
	}
}
