/*
 * Drives each scene with the player's typed commands and checks the scene it ends in, the prefs it
 * writes and the reports it makes. Each test starts from emptied prefs and an empty report list,
 * starts a scene, then alternates Do steps with assertions on objects found by name. Waits of 2.5
 * seconds let a scene's two-second fade-in end before any input. Waits of about 3 seconds cover a
 * button press, the fade-out and the load at the frame's end.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

// One test a job of the game, as the player runs it.
public class Jobs : Play
{
	[Fact]
	public void MainMenuPlayInfoExit()
	{
		Start("MenuMain");
		// The 0.1-second wait lets a frame run with the mouse over Play before the hover text is
		// read.
		Do("wait 2.5", "mouse 400 375", "wait 0.1");
		Assert.Equal("Play", Get<GUIText>("guitxt").text);
		Do("click", "wait 3");
		Assert.Equal("Level1", Engine.scene);
		// Play writes the first level's settings: level 1, goal 20, timer 180 and speed 20.
		Assert.Equal(new[] { 1, 20 }, new[] { PlayerPrefs.GetInt("gLevel"), PlayerPrefs.GetInt("gGoal") });
		Assert.Equal(new[] { 180f, 20f }, new[] { PlayerPrefs.GetFloat("gTimer"), PlayerPrefs.GetFloat("gMoveForwardSpeedLevel") });
		Start("MenuMain");
		// On the same menu, Info is at y 300 and Exit at y 225.
		Do("wait 2.5", "mouse 400 300", "click", "wait 3");
		Assert.Equal("Info", Engine.scene);
		Start("MenuMain");
		Do("wait 2.5", "mouse 400 225", "click", "wait 3");
		Assert.True(Engine.quit);
		Assert.Equal("quit", reports.Last());
	}

	[Fact]
	public void InfoEscapeLoadsBangusGame()
	{
		Start("Info");
		Do("wait 2.5");
		Assert.Equal(new Rect(0, 0, 800, 600), Get<GUITexture>("tutorial").pixelInset);
		// Escape starts the two-second fade-out, so the scene is still Info at 1.9 seconds and has
		// changed by 2.1.
		Do("key Escape", "wait 1.9");
		Assert.Equal("Info", Engine.scene);
		Do("wait 0.2");
		Assert.Equal("BangusGame", Engine.scene);
	}

	[Fact]
	public void LevelCatchTurnAndPause()
	{
		ToLevel1();
		scriptMilkFish fish = Get<scriptMilkFish>("fish1");
		// Point maps the capsule's world position through the top-down camera, so the click's ray
		// meets its collider.
		Point("fish1 capsule");
		Do("click", "mouse 0 0");
		Assert.Equal(1, Get<scriptGame>("game").nCollectedBangus);
		Assert.Contains("sound fish1 got it", reports);
		Assert.True(fish.goSERG1.renderer.enabled);
		Do("wait 1.1");
		Assert.False(fish.goSERG1.renderer.enabled);
		// After about a second the catch marker is hidden and the fish is put back with z between
		// 13.5 and 16.5 on either side.
		Assert.InRange(Math.Abs(fish.transform.position.z), 13.5f, 16.5f);

		int way = fish.FlagAi;
		Point("fish1 cube");
		Do("mouse 0 0");
		// FlagAi is 1 or 2, so 3 - way is the other direction: hovering over the cube and moving
		// off is expected to reverse the fish.
		Assert.Equal(3 - way, fish.FlagAi);

		scriptGame game = Get<scriptGame>("game");
		Do("key P");
		float left = game.nTimer;
		Do("wait 1");
		Assert.Equal(left, game.nTimer);
		Assert.Equal("Paused", Get<GUIText>("paused").text);
		Do("key P", "wait 1");
		// Paused, the timer does not move for a second; after the second P, one second takes about
		// one off it.
		Assert.InRange(game.nTimer, left - 1.1f, left - 0.9f);
	}

	[Fact]
	public void LevelEndsAtTheGoalOrTheTimer()
	{
		ToLevel1();
		// Twenty catches at 1.1 seconds each use at least 22 of the 180 seconds, so the time
		// stored is expected between 150 and 157.
		CatchFish(20);
		Do("wait 2.1");
		Assert.Equal("GameOverSuccess", Engine.scene);
		Assert.Equal(20, PlayerPrefs.GetInt("gCollectedBangus"));
		Assert.InRange(PlayerPrefs.GetFloat("gTimer"), 150, 157);

		ToLevel1();
		// With no catches, 181 seconds outlasts the timer and the level is lost.
		Do("wait 181");
		Assert.Equal("GameOver", Engine.scene);
		Assert.Equal(1, PlayerPrefs.GetInt("gLevel"));
	}

	[Fact]
	public void LevelThreeGoalEndsTheGame()
	{
		PlayerPrefs.SetInt("gLevel", 2);
		Start("GameOverSuccess");
		// With gLevel at 2, Next leads to Level3, and the second wait lets its fade-in end.
		Do("wait 2.5", "mouse 550 125", "click", "wait 3", "wait 2.5");
		Assert.Equal("Level3", Engine.scene);
		Assert.Equal(50, Get<scriptGame>("game").nGoal);
		CatchFish(50);
		Do("wait 2.1");
		Assert.Equal("AbsoluteGameFinished", Engine.scene);
	}

	[Fact]
	public void GameOverSuccessButtons()
	{
		PlayerPrefs.SetInt("gLevel", 1);
		PlayerPrefs.SetInt("gCollectedBangus", 20);
		PlayerPrefs.SetFloat("gTimer", 150.6f);
		Start("GameOverSuccess");
		Do("wait 2.5");
		// The stored 150.6 prints as 150, so the time is cut, not rounded.
		Assert.Equal("You have collected 20 Bangus\nIn 150 Second(s)\nYou may proceed to the next Level.....", Get<GUIText>("message").text);
		Do("mouse 550 125", "click", "wait 3");
		Assert.Equal("Level2", Engine.scene);
		Assert.Equal(new[] { 2, 30 }, new[] { PlayerPrefs.GetInt("gLevel"), PlayerPrefs.GetInt("gGoal") });
		Start("GameOverSuccess");
		Do("wait 2.5", "mouse 250 125", "click", "wait 3");
		Assert.Equal("MenuMain", Engine.scene);
	}

	[Fact]
	public void GameOverRetryStartsLevelOne()
	{
		PlayerPrefs.SetInt("gLevel", 2);
		Start("GameOver");
		Do("wait 2.5", "mouse 550 125", "click", "wait 3");
		Assert.Equal("Level1", Engine.scene);
		Assert.Equal(new[] { 1, 20 }, new[] { PlayerPrefs.GetInt("gLevel"), PlayerPrefs.GetInt("gGoal") });
	}

	[Fact]
	public void CreditsScrollAndEscape()
	{
		Start("AbsoluteGameFinished");
		GUITexture credits = Get<GUITexture>("credits text");
		Do("wait 2.5");
		float y = credits.pixelInset.y;
		Do("wait 1");
		// The credits climb 50 pixels a second, to within half a pixel.
		Assert.Equal(y + 50, credits.pixelInset.y, 0.5f);
		Do("wait 48");
		Assert.InRange(credits.pixelInset.y, -2260, -2200);
		Do("key Escape", "wait 2.1");
		Assert.Equal("MenuMain", Engine.scene);
	}

	[Fact]
	public void BangusGameRound()
	{
		Start("BangusGame");
		MenuManagerByTELDETEC manager = Get<MenuManagerByTELDETEC>("manager");
		Do("mouse 400 400", "click");
		Assert.True(manager.Playing);
		Point("bangus1");
		Do("click");
		Assert.Equal(1, Get<scriptGame>("MainMenuHandler").nCollectedBangus);
		Assert.NotNull(Find("catch effect(Clone)"));
		Do("wait 2");
		Assert.Null(Find("catch effect(Clone)"));
		Do("key Escape");
		Assert.True(manager.MainMenu);
		Assert.True(Find("play").activeInHierarchy);
	}

	[Fact]
	public void BangusGameTimeUpAndRetry()
	{
		Start("BangusGame");
		Do("mouse 400 400", "click");
		Point("bangus2");
		// From the press the round lasts about 120 seconds: still playing at 119, over at 120 with
		// no errors, and the score of 1 stored once as the high score.
		Do("click", "wait 119");
		Assert.True(Get<MenuManagerByTELDETEC>("manager").Playing);
		Do("wait 1");
		Assert.Null(Find("bangus1"));
		Assert.DoesNotContain(reports, r => r.StartsWith("error"));
		Assert.Equal(0, Get<MenuManagerByTELDETEC>("manager").Timer);
		Assert.Equal(1, PlayerPrefs.GetInt("highscore"));
		Assert.Single(reports, "prefs highscore = 1");
		Do("wait 1");
		Assert.Equal(new[] { "1", "1" }, GUI.labels.Select(l => l.text));
		Do("wait 3");
		Assert.Equal("ad PlayAds_ShowSyncInterstitial", reports.Last());

		Do("mouse 50 550", "click");
		Assert.Equal(1, Get<MenuManagerByTELDETEC>("manager").highscore);
		Do("mouse 400 400", "click", "mouse 750 550", "click");
		// Three loads are the first one and the two reloads; the high score stays 1 because prefs
		// last the whole run.
		Assert.Equal(3, reports.Count(r => r == "scene BangusGame"));
		Assert.Equal(1, Get<MenuManagerByTELDETEC>("manager").highscore);
	}

	[Fact]
	public void OneDishIsShown()
	{
		Start("BangusGame");
		Do("wait 0.1");
		Assert.Single(GameObject.FindGameObjectsWithTag("bangusdishes"), d => d.renderer.enabled);
	}

	[Fact]
	public void AdRefreshLoadsBangusGameAfterTenSeconds()
	{
		Start("AdRefresh");
		// The scene stays for ten seconds, so it is still there at 9.9 and gone by 10.1.
		Do("wait 9.9");
		Assert.Equal("AdRefresh", Engine.scene);
		Do("wait 0.2");
		Assert.Equal("BangusGame", Engine.scene);
	}
}
