/*
 * Drives level 2 through the Game harness and checks the play rules by what the named objects end
 * up showing and by what the run prints. Most tests either wait past the intro with QuietField, or
 * wait a tenth of a second so the level's objects exist, then send messages straight to those
 * objects and advance time with wait commands. Ram and Die push first-lane enemies into the
 * player, and Die spends all of the hero's health. Host.objects, Time.timeScale and
 * EnemyManager.TimeAchievementOnce are statics shared across tests, so each test builds its own
 * fresh Game rather than reusing one.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests {
	/// <summary>
	/// Finds the named object in Host.objects and returns its first component of type T; an unknown
	/// name gives a null object, so the GetComponent call throws.
	/// </summary>
	static T Script<T>(Game game, string name) where T : Component { return game[name].GetComponent<T>(); }

	static GameObject[] ActiveEnemies() {
		// An enemy counts as on the field when its EnemyAI has cues[3] set; the kill tests expect
		// that flag cleared once the enemy dies.
		return Host.objects.Where(o => o.GetComponent<EnemyAI>() != null && o.GetComponent<EnemyAI>().cues[3]).ToArray();
	}

	/// <summary>Plays into the game past the intro, with the spawner stopped and the field cleared.</summary>
	static Game QuietField(params string[] prefs) {
		// Level 2 with the intro not skipped, which at normal speed has not handed over to the
		// game by 4.2 s.
		var game = new Game(2, prefs);
		// 14.2 s is just past the first wave, which WavesEveryTwoSecondsWalkAtThePlayer finds
		// already out at 14.1 s.
		game.Run("wait 14.2");
		// GameOver to the enemy manager stops further spawning, so only enemies that a test
		// chooses itself come onto the field.
		game["enemies"].SendMessage("GameOver");
		return game;
	}

	/// <summary>Sends an enemy of the first lane into the player.</summary>
	static string Ram(Game game, int enemy) {
		// Chosen with false brings the enemy on as a small one, which dies to a single Hit.
		game["enemy1" + enemy].SendMessage("Chosen", false);
		// At x -50 and z 1.5 the enemy reaches the player within the 0.2 s wait, so the damage
		// lands inside this call's output.
		game["enemy1" + enemy].transform.position = new Vector3(-50, 0, 1.5f);
		return game.Run("wait 0.2");
	}

	static string Die(Game game) {
		var output = "";
		// Uses enemies 11 to 15, one per ram; the hero starts with 5 health and each ram costs one
		// point, as InvincibleHeroTakesNoDamage shows, so five rams take it to 0.
		for (int i = 1; i <= 5; i++) output += Ram(game, i);
		return output;
	}

	[Fact]
	public void IntroSkipPlaysTenTimesFasterAndStartsTheGame() {
		// Without the skip, 4.2 s is not long enough for the intro to start the game.
		Assert.DoesNotContain("play again2", new Game(2).Run("wait 4.2"));
		var game = new Game(2);
		// Skipping at 1 s speeds time up tenfold while the intro runs.
		Assert.Contains("fastforward", game.Run("wait 1", "tap skip", "wait 0.1"));
		Assert.Equal(10, Time.timeScale);
		// A further 3.1 s lets the sped-up intro finish: the scale is back at 1, the intro and
		// skip objects are destroyed and the first launcher is shown.
		var output = game.Run("wait 3.1");
		Assert.Equal(1, Time.timeScale);
		Assert.Contains("play again2", output);
		Assert.Contains("started", output);
		// Exactly six lines reading "intro" are expected in that span.
		Assert.Equal(6, output.Split('\n').Count(l => l == "intro"));
		Assert.False(game["intro"]);
		Assert.False(game["skip"]);
		Assert.True(game["launcher1"].renderer.enabled);
	}

	[Fact]
	public void WavesEveryTwoSecondsWalkAtThePlayer() {
		var game = new Game(2);
		game.Run("wait 14.1");
		var manager = Script<EnemyManager>(game, "enemies");
		// The manager's numbers[10] is 1 at the first wave and rises by one with each wave every 2
		// s.
		Assert.Equal(1, manager.numbers[10]);
		Assert.InRange(ActiveEnemies().Length, 1, 3);
		var walker = ActiveEnemies()[0];
		float z = walker.transform.position.z;
		game.Run("wait 2");
		Assert.Equal(2, manager.numbers[10]);
		// Walkers approach the player by lowering z.
		Assert.True(walker.transform.position.z < z);
	}

	[Fact]
	public void SpinnersSpinWhileActive() {
		var game = new Game(2);
		game.Run("wait 0.1");
		var enemy = Script<EnemyAI>(game, "enemy61");
		// objects[9] is the turning part; its rotation is compared across half a second while the
		// enemy is active, then again after a Hit has killed it, when it must hold still.
		var part = enemy.objects[9].transform;
		game["enemy61"].SendMessage("Chosen", false);
		var turned = part.rotation;
		game.Run("wait 0.5");
		Assert.NotEqual(turned, part.rotation);
		game["enemy61"].SendMessage("Hit");
		turned = part.rotation;
		game.Run("wait 0.5");
		Assert.Equal(turned, part.rotation);
	}

	[Fact]
	public void MissileFliesKillsWhatItMeetsAndResets() {
		// With enemycounter preset to 1999, the three kills in this test are expected to send all
		// three kill achievements at 100.
		var game = QuietField("enemycounter=1999");
		for (int i = 1; i <= 3; i++) game["enemy1" + i].SendMessage("Chosen", false);
		var missile = game["missile1"];
		// One second after the tap the missile is in flight: its collider is on, it is past z 10
		// and it has grown.
		game.Run("tap launcher1", "wait 1");
		Assert.True(missile.collider.enabled);
		Assert.True(missile.transform.position.z > 10);
		Assert.True(missile.transform.localScale.x > 1);
		// Within five more seconds it has killed all three chosen enemies for a score of 7 and is
		// back at z 4, at scale 1 and with its collider off.
		var output = game.Run("wait 5");
		Assert.Empty(ActiveEnemies());
		Assert.Equal("7", game["score"].GetComponent<TextMesh>().text);
		Assert.Contains("Social.ReportProgress YOUR_ACHIEVEMENT_ID_1 100", output);
		Assert.Contains("Social.ReportProgress YOUR_ACHIEVEMENT_ID_2 100", output);
		Assert.Contains("Social.ReportProgress YOUR_ACHIEVEMENT_ID_3 100", output);
		Assert.Equal(4, missile.transform.position.z);
		Assert.Equal(1, missile.transform.localScale.x);
		Assert.False(missile.collider.enabled);
	}

	[Fact]
	public void KillPointsDependOnSizeAndOnTheShotsFirstKill() {
		var game = new Game(2);
		game.Run("wait 0.1");
		var score = Script<ScoreCounter>(game, "score");
		// Chooses the enemy as big or small, sends the hits in turn, checks the enemy died and
		// returns the points the score gained in score.numbers[0].
		float Kill(string enemy, bool big, params string[] hits) {
			float before = score.numbers[0];
			game[enemy].SendMessage("Chosen", big);
			foreach (var hit in hits) game[enemy].SendMessage(hit);
			Assert.False(game[enemy].GetComponent<EnemyAI>().cues[3]);
			return score.numbers[0] - before;
		}
		// Worked cases: a small enemy gives 1 to a Hit and 3 to a SecondHit; a big one needs two
		// of either and gives 3 or 6; SuperAttack kills a big one at once for 3.
		Assert.Equal(1, Kill("enemy11", false, "Hit"));
		Assert.Equal(3, Kill("enemy12", true, "Hit", "Hit"));
		Assert.Equal(3, Kill("enemy13", false, "SecondHit"));
		Assert.Equal(6, Kill("enemy14", true, "SecondHit", "SecondHit"));
		Assert.Equal(3, Kill("enemy15", true, "SuperAttack"));
		// The superattack meter's numbers[0] is expected at 4 after these kills.
		Assert.Equal(4, Script<SuperAttack>(game, "superattack").numbers[0]);
	}

	[Fact]
	public void BigEnemySurvivesOneHit() {
		var game = new Game(2);
		game.Run("wait 0.1");
		game["enemy21"].SendMessage("Chosen", true);
		game["enemy21"].SendMessage("Hit");
		// A big enemy survives one Hit, still active and with its collider on; its x scale divided
		// by 1.6 is 2, so the scale is 3.2 to three places.
		Assert.True(game["enemy21"].GetComponent<EnemyAI>().cues[3]);
		Assert.True(game["enemy21"].collider.enabled);
		Assert.Equal(2, game["enemy21"].transform.localScale.x / 1.6f, 3);
	}

	[Fact]
	public void EveryHundredPointsTheHeroCheers() {
		var game = new Game(2);
		game.Run("wait 0.1");
		// 99 points stays one short of a hundred, so no cheer; 3 more gives 102, which starts
		// Cheer, and the hero is back to Idle within 1.1 s.
		game["score"].SendMessage("Score", 99f);
		Assert.False(game["player"].animation.IsPlaying("Cheer"));
		game["score"].SendMessage("Score", 3f);
		Assert.Equal("102", game["score"].GetComponent<TextMesh>().text);
		Assert.True(game["player"].animation.IsPlaying("Cheer"));
		game.Run("wait 1.1");
		Assert.True(game["player"].animation.IsPlaying("Idle"));
	}

	[Fact]
	public void FullMeterMakesTheHeroInvincibleAndTheShieldKills() {
		// superattackscounter starts at 99, so this super attack is expected to bring it to 100
		// and report its achievement.
		var game = QuietField("superattackscounter=99");
		// Five Increase messages fill the meter, which sets the player's cues[1].
		for (int i = 0; i < 5; i++) game["superattack"].SendMessage("Increase");
		Assert.True(Script<PlayerMechanics>(game, "player").cues[1]);
		game["enemy31"].SendMessage("Chosen", false);
		// After 3.6 s the shield has grown past scale 10 and the enemy placed at z 8 has been
		// killed, scoring 1.
		game["enemy31"].transform.position = new Vector3(-10, 0, 8);
		game.Run("wait 3.6");
		Assert.True(game["shield"].transform.localScale.x > 10);
		Assert.False(game["enemy31"].GetComponent<EnemyAI>().cues[3]);
		Assert.Equal("1", game["score"].GetComponent<TextMesh>().text);
		// A second later the shield is back at scale 0, the player's cues[1] is off and the
		// superattack's numbers[1] is 8.
		var output = game.Run("wait 1");
		Assert.Contains("superattackscounter-100", output);
		Assert.Contains("Social.ReportProgress ACHIEVEMENT_SUPER_ATTACKS_100 100", output);
		Assert.Equal(0, game["shield"].transform.localScale.x);
		Assert.False(Script<PlayerMechanics>(game, "player").cues[1]);
		Assert.Equal(8, Script<SuperAttack>(game, "superattack").numbers[1]);
	}

	[Fact]
	public void InvincibleHeroTakesNoDamage() {
		var game = QuietField();
		// While Invincible is true a ram still kills the enemy but leaves health at 5; once it is
		// false, the next ram costs a point.
		game["player"].SendMessage("Invincible", true);
		Ram(game, 1);
		Assert.Equal(5, Script<PlayerMechanics>(game, "player").numbers[0]);
		Assert.False(game["enemy11"].GetComponent<EnemyAI>().cues[3]);
		game["player"].SendMessage("Invincible", false);
		Ram(game, 2);
		Assert.Equal(4, Script<PlayerMechanics>(game, "player").numbers[0]);
	}

	[Fact]
	public void ReflectorTurnsTheMissileBackAtTheHero() {
		var game = QuietField();
		// Launcher 3's missile comes back off the reflector: the hero loses a point and health5
		// goes dark, the reflector's collider is off and the missile is back at z 4.
		game.Run("tap launcher3", "wait 4");
		Assert.Equal(4, Script<PlayerMechanics>(game, "player").numbers[0]);
		Assert.False(game["health5"].renderer.enabled);
		Assert.False(game["reflector"].collider.enabled);
		Assert.Equal(4, game["missile3"].transform.position.z);
	}

	[Fact]
	public void LastHitEndsTheGameAndShowsTheEndScreen() {
		var game = QuietField();
		// These 42 points are what the final score, the leaderboard report and the 1stPlace and
		// CurrentScore prefs are expected to carry.
		game["score"].SendMessage("Score", 42f);
		Ram(game, 1);
		Assert.False(game["health5"].renderer.enabled);
		// The first ram hides health5 and fires explosion4; the last one, inside Die, fires
		// explosion0, slows time to 0.2 and removes missile1.
		Assert.True(Script<Explosion>(game, "explosion4").cues[0]);
		Die(game);
		Assert.Equal(0.2f, Time.timeScale, 3);
		Assert.True(Script<Explosion>(game, "explosion0").cues[0]);
		Assert.False(game["missile1"]);
		Assert.False(game["score"].renderer.enabled);
		Assert.Equal("42", game["finalscore"].GetComponent<TextMesh>().text);
		// 35 s later the end screen, replay and home are up, the interstitial and leaderboard
		// calls have been made, play-time counting has stopped and every message found a receiver.
		var output = game.Run("wait 35");
		Assert.Contains("counter value set or not-1", output);
		Assert.Contains("Chartboost.showInterstitial default", output);
		Assert.Contains("Social.ReportScore 42 LEADERBOARD_ID", output);
		Assert.True(game["replay"].collider.enabled);
		Assert.True(game["home"].collider.enabled);
		Assert.True(game["endscreen"].renderer.enabled);
		Assert.False(EnemyManager.TimeAchievementOnce);
		Assert.False(Script<TimeAchievement>(game, "uiroot").counting);
		Assert.DoesNotContain("has no receiver", output);
		var prefs = System.IO.File.ReadAllLines(game.PrefsFile);
		Assert.Contains("1stPlace=42", prefs);
		Assert.Contains("CurrentScore=42", prefs);
		Assert.Contains("AdMainMenuControl=1", prefs);
	}

	[Fact]
	public void ReplayFadesToTheGameAndHomeGoesToTheMenu() {
		var game = QuietField();
		Die(game);
		game.Run("wait 35");
		// Replay starts a fade: after 1 s the blackout is partly opaque, the music is quieter and
		// home is disabled, and level 2 loads within 4 s of the tap.
		var output = game.Run("tap replay", "wait 1");
		Assert.True(game["blackout"].renderer.material.color.a > 0.2f);
		Assert.True(game["music"].audio.volume < 0.8f);
		Assert.False(game["home"].collider.enabled);
		Assert.Contains("LoadLevel 2", output + game.Run("wait 3"));
		// A new Game plays a second death so that home can be tapped on its own end screen; home
		// loads level 1.
		game = QuietField();
		Die(game);
		game.Run("wait 35");
		Assert.Contains("LoadLevel 1", game.Run("tap home", "wait 4"));
	}

	[Fact]
	public void ExplosionPlaysItsStagesAndResets() {
		var game = new Game(2);
		game.Run("wait 0.1");
		var explosion = Script<Explosion>(game, "explosion1");
		// Location puts the explosion at x, y, z; with w of 1 the first sphere shows within 0.1 s
		// and the third by 0.4 s.
		game["explosion1"].SendMessage("Location", new Vector4 { x = 1, y = 2, z = 3, w = 1 });
		game.Run("wait 0.1");
		Assert.True(explosion.explosionSphere[0].renderer.enabled);
		Assert.Equal(1, game["explosion1"].transform.position.x);
		game.Run("wait 0.3");
		Assert.True(explosion.explosionSphere[2].renderer.enabled);
		// At 1.4 s in all the explosion is over, every sphere is hidden, and the first sphere is
		// at scale 19.41325 and full alpha.
		game.Run("wait 1");
		Assert.False(explosion.cues[0]);
		Assert.All(explosion.explosionSphere, s => Assert.False(s.renderer.enabled));
		Assert.Equal(19.41325f, explosion.explosionSphere[0].transform.localScale.x);
		Assert.Equal(1, explosion.explosionSphere[0].renderer.material.color.a);
	}

	[Fact]
	public void FinalScoreTakesItsPlaceAndShiftsTheTable() {
		string[] table = { "1stPlace=100", "2ndPlace=90", "3rdPlace=80", "4thPlace=70", "5thPlace=60", "6thPlace=50",
			"7thPlace=40", "8thPlace=30", "9thPlace=20", "10thPlace=10" };
		// Each call starts a fresh game with the table running from 100 down to 10, sets the final
		// score, ends the game and reads the ten places back.
		float[] Places(float final) {
			var game = new Game(2, table);
			game.Run("wait 0.1");
			game["score"].SendMessage("Score", final);
			game["score"].SendMessage("GameOver");
			return new[] { "1st", "2nd", "3rd", "4th", "5th", "6th", "7th", "8th", "9th", "10th" }
				.Select(p => PlayerPrefs.GetFloat(p + "Place")).ToArray();
		}
		// 150 goes to the top and 10 drops off; 65 goes in fifth, between 70 and 60; 15 takes
		// tenth place from 10; 10, equal to the last place, leaves the table unchanged; 60, tying
		// fifth, goes in after it as sixth.
		Assert.Equal(new float[] { 150, 100, 90, 80, 70, 60, 50, 40, 30, 20 }, Places(150));
		Assert.Equal(new float[] { 100, 90, 80, 70, 65, 60, 50, 40, 30, 20 }, Places(65));
		Assert.Equal(new float[] { 100, 90, 80, 70, 60, 50, 40, 30, 20, 15 }, Places(15));
		Assert.Equal(new float[] { 100, 90, 80, 70, 60, 50, 40, 30, 20, 10 }, Places(10));
		Assert.Equal(new float[] { 100, 90, 80, 70, 60, 60, 50, 40, 30, 20 }, Places(60));
	}

	[Fact]
	public void PauseStopsTimeAndSoundsAndResumeRestoresThem() {
		var game = new Game(2);
		// By 35 s the time scale is above 1; pausing must bring it to 0 and resuming must restore
		// that exact value.
		game.Run("wait 35");
		float scale = Time.timeScale;
		Assert.True(scale > 1);
		var output = game.Run("tap pause", "wait 0.1");
		Assert.Contains("pausemenu", output);
		Assert.Contains("Chartboost.showInterstitial default", output);
		Assert.Equal(0, Time.timeScale);
		Assert.True(game["resume"].renderer.enabled);
		Assert.False(game["launcher1"].collider.enabled);
		Assert.False(game["music"].audio.isPlaying);
		// An enemy on the field holds its position through a second of pause and moves again after
		// resume.
		var walker = ActiveEnemies()[0];
		var at = walker.transform.position;
		game.Run("wait 1");
		Assert.Equal(at, walker.transform.position);
		output += game.Run("tap resume", "wait 0.1");
		Assert.Contains("resumemenu", output);
		Assert.DoesNotContain("has no receiver", output);
		Assert.Equal(scale, Time.timeScale);
		Assert.True(game["music"].audio.isPlaying);
		Assert.True(game["launcher1"].collider.enabled);
		Assert.NotEqual(at, walker.transform.position);
	}

	[Fact]
	public void PauseScreenOffersReplayAndHomeUntilResumed() {
		var game = new Game(2);
		// After one pause and resume, replay and home must be hidden and untappable; a second
		// pause shows them again, and home then loads level 1.
		game.Run("wait 20", "tap pause", "wait 0.1", "tap resume", "wait 0.1");
		Assert.False(game["replay"].renderer.enabled || game["replay"].collider.enabled);
		Assert.False(game["home"].renderer.enabled || game["home"].collider.enabled);
		game.Run("tap pause", "wait 0.1");
		Assert.True(game["replay"].renderer.enabled && game["replay"].collider.enabled);
		Assert.Contains("LoadLevel 1", game.Run("tap home", "wait 5"));
	}

	[Fact]
	public void HosesBurstThenScrollConstantlyAfterTwoHundredSeconds() {
		var game = QuietField();
		// Before 200 s of level time hose2's cues[0] is off; after that it shows fastTexture and
		// its numbers[3] keeps changing.
		var hose = Script<Hoses>(game, "hose2");
		Assert.False(hose.cues[0]);
		game.Run("wait 140");
		// 140 s of waiting after QuietField's 14.2 s passes 200 s of level time only because the
		// scale has risen above 1, so the test asserts it rather than assuming it.
		Assert.True(Time.timeSinceLevelLoad > 200);
		Assert.Same(hose.fastTexture, game["hose2"].renderer.material.mainTexture);
		Assert.True(game["hose2"].renderer.enabled);
		float scroll = hose.numbers[3];
		game.Run("wait 0.1");
		Assert.NotEqual(scroll, hose.numbers[3]);
	}

	[Fact]
	public void CameraEasesTowardThePlayer() {
		var game = new Game(2);
		game.Run("wait 0.05");
		var camera = game["camera"].transform;
		var target = Quaternion.LookRotation(game["player"].transform.position - camera.position);
		// Only the x part of the rotation is compared, to two places: it is off after 0.05 s and
		// matches after another 2 s.
		Assert.NotEqual(target.x, camera.rotation.x, 2);
		game.Run("wait 2");
		Assert.Equal(target.x, camera.rotation.x, 2);
	}

	[Fact]
	public void PlayTimeReportsEachSpanOnceNotCountingPauses() {
		var game = QuietField();
		// Counting QuietField's 14.2 s, unpaused play is about 164 s after this run, under 180,
		// and about 195 after the next, so the 180 report lands in the next run exactly once and
		// 300 is not reached.
		var output = game.Run("tap pause", "wait 100", "tap resume", "wait 150");
		Assert.DoesNotContain("ACHIEVEMENT_TIME", output);
		output = game.Run("wait 31");
		Assert.Single(output.Split('\n'), "Social.ReportProgress ACHIEVEMENT_TIME_180 100");
		Assert.DoesNotContain("ACHIEVEMENT_TIME_300", output);
	}

	[Fact]
	public void DeathExplosionChainsThroughAllFiveSpheresAndResets() {
		var game = new Game(2);
		game.Run("wait 0.1");
		var explosion = Script<Explosion>(game, "explosion0");
		// A w of 2 runs the chain through five spheres; 120 steps of about a sixtieth of a second
		// each catch the fourth and fifth spheres even if each shows only briefly.
		game["explosion0"].SendMessage("Location", new Vector4 { w = 2 });
		bool fourth = false, fifth = false;
		for (int frame = 0; frame < 120; frame++) {
			game.Run("wait 0.0167");
			fourth |= explosion.explosionSphere[3].renderer.enabled;
			fifth |= explosion.explosionSphere[4].renderer.enabled;
		}
		Assert.True(fourth);
		Assert.True(fifth);
		Assert.False(explosion.cues[0]);
		Assert.All(explosion.explosionSphere, s => Assert.False(s.renderer.enabled));
		// Once the chain is over, spheres four and five are at scales 8.5 and 6, and a new
		// Location starts the chain again from the first sphere.
		Assert.Equal(8.5f, explosion.explosionSphere[3].transform.localScale.x);
		Assert.Equal(6f, explosion.explosionSphere[4].transform.localScale.x);
		game["explosion0"].SendMessage("Location", new Vector4 { w = 2 });
		game.Run("wait 0.0167");
		Assert.True(explosion.explosionSphere[0].renderer.enabled);
	}

	[Fact]
	public void HosesFadeAtGameOverThenHide() {
		var game = new Game(2);
		game.Run("wait 0.1");
		// Both hoses are forced visible so their fade can be seen: after 0.2 s hose1 still shows
		// while hose2 is part way through its fade, and by 0.8 s both are hidden.
		game["hose1"].renderer.enabled = game["hose2"].renderer.enabled = true;
		game["hoseoutro"].SendMessage("GameOver");
		game.Run("wait 0.2");
		Assert.True(game["hose1"].renderer.enabled);
		Assert.InRange(game["hose2"].renderer.material.color.a, 0.01f, 0.99f);
		game.Run("wait 0.6");
		Assert.False(game["hose1"].renderer.enabled);
		Assert.False(game["hose2"].renderer.enabled);
	}
}
