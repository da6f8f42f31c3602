/*
 * Checks the splash (level 0) and the main menu (level 1) through the Game harness: taps and waits
 * are fed in as commands, and results are read from renderer and collider flags, material alpha,
 * the lines that "look" prints and the LoadLevel lines. Saved places and ad settings come from the
 * prefs lines passed to each Game.
 */
using UnityEngine;
using Xunit;

public class MenuTests {
	[Fact]
	public void SplashFadesThenLoadsTheMenu() {
		var game = new Game(0);
		// At 0.3 s the logo is mid-fade; by 2 s it has faded out and the black cover is clear with
		// no load yet, and level 1 loads before 4 s, destroying the logo.
		game.Run("wait 0.3");
		Assert.InRange(game["logo"].renderer.material.color.a, 0.01f, 0.99f);
		Assert.DoesNotContain("LoadLevel", game.Run("wait 1.7"));
		Assert.True(game["logo"].renderer.material.color.a <= 0);
		Assert.Equal(0, game["black"].renderer.material.color.a, 3);
		var output = game.Run("wait 2");
		Assert.Contains("LoadLevel 1", output);
		Assert.True(game["menu"]);
		Assert.False(game["logo"]);
	}

	[Fact]
	public void FirstTapShowsPlayAndScoresThenTheOtherButtons() {
		var game = new Game(1);
		// A tap right at the start does not enable play; after 5 s a second tap shows the three
		// side buttons within 0.35 s, and play and scores a second later, with the prompt hidden.
		game.Run("tap prompt", "wait 1");
		Assert.False(game["play"].collider.enabled);
		game.Run("wait 4", "tap prompt", "wait 0.35");
		Assert.True(game["leaderboardbutton"].activeSelf);
		Assert.True(game["achievmentbutton"].activeSelf);
		Assert.True(game["destroyadsbutton"].activeSelf);
		game.Run("wait 1");
		Assert.True(game["play"].collider.enabled);
		Assert.True(game["scores"].collider.enabled);
		Assert.False(game["prompt"].renderer.enabled);
	}

	[Fact]
	public void ScoresPanelShowsTheKeptPlacesAndClosesOnATap() {
		var game = new Game(1, "1stPlace=50", "2ndPlace=20");
		// place10 is expected at y 5 while place1 is at y 4, and it shows 0 because no 10thPlace
		// pref was given.
		var look = game.Run("wait 5", "tap prompt", "wait 2", "tap scores", "wait 3", "look");
		Assert.Contains("place1 at (10, 4, 0) turned (0, 0, 0, 1) alpha 1 text 50", look);
		Assert.Contains("place2 at (10, 3, 0) turned (0, 0, 0, 1) alpha 1 text 20", look);
		Assert.Contains("place10 at (10, 5, 0) turned (0, 0, 0, 1) alpha 1 text 0", look);
		look = game.Run("tap panel", "wait 3", "look");
		Assert.DoesNotContain("place1 ", look);
		Assert.DoesNotContain("panel ", look);
		// After the panel closes, either the menu's cues[2] is set or play is tappable again.
		Assert.True(game["menu"].GetComponent<MainMenu>().cues[2] || game["play"].collider.enabled);
	}

	[Fact]
	public void PlayShowsTheAdAndThePanelLoadsTheGame() {
		var game = new Game(1);
		// Tapping play shows the AppLovin ad instead of loading; level 2 loads only on tapping the
		// panel.
		var output = game.Run("wait 5", "tap prompt", "wait 2", "tap play", "wait 3");
		Assert.Contains("AppLovin.ShowAd", output);
		Assert.DoesNotContain("LoadLevel", output);
		Assert.Contains("LoadLevel 2", game.Run("tap panel", "wait 1"));
	}

	[Fact]
	public void ButtonClickHidesTheAd() {
		// The send command delivers Applovinnnnn straight to the menu object.
		Assert.Contains("AppLovin.HideAd", new Game(1).Run("send menu Applovinnnnn"));
	}

	[Fact]
	public void StartupInterstitialOnlyAfterAFinishedGameWithoutRemoveAds() {
		// The startup interstitial needs AdMainMenuControl at 1, which
		// LastHitEndsTheGameAndShowsTheEndScreen sees written at game end, and is skipped when
		// RemoveAds is 1.
		Assert.DoesNotContain("showInterstitial", new Game(1).Run("wait 0.1"));
		Assert.Contains("Chartboost.showInterstitial default", new Game(1, "AdMainMenuControl=1").Run("wait 0.1"));
		Assert.DoesNotContain("showInterstitial", new Game(1, "AdMainMenuControl=1", "RemoveAds=1").Run("wait 0.1"));
	}

	[Fact]
	public void DecorationsSpinAndTheGroundRisesFaster() {
		var game = new Game(1);
		game.Run("wait 1");
		var turned = game["spinner"].transform.rotation;
		float y1 = game["ground"].transform.position.y;
		game.Run("wait 1");
		float y2 = game["ground"].transform.position.y;
		Assert.NotEqual(turned, game["spinner"].transform.rotation);
		game.Run("wait 1");
		// The ground must rise more in the second second than in the first.
		Assert.True(game["ground"].transform.position.y - y2 > y2 - y1);
	}
}
