// The builders of the game's levels, in place of the engine's scenes: each makes the objects that
// the level's scripts use, fills their arrays and joins them. No art: blank placeholders.
using System.Linq;
using UnityEngine;

public static class Levels {
	public static void Register() {
		// The indices are the level numbers that loading uses: a GameOverButton with sceneNumber 2
		// replays this game, and one with 1 goes to the menu.
		Host.levels[0] = Splash;
		Host.levels[1] = Menu;
		Host.levels[2] = Play;
	}

	/// <summary>Level 0: the logo fades out, a pause, black fades in, then level 1.</summary>
	public static void Splash() {
		var logo = Make("splash").AddComponent<LogoAnimation>();
		// Slot 0, the logo, starts opaque. Slot 1, the black, starts shown but clear.
		logo.objects = new[] { Visual("logo", 0, 0, true, 1), Visual("black", 0, 0, true, 0) };
		logo.numbers = new float[5];
		logo.numbers[2] = 1;
		logo.cues = new bool[4];
		logo.cues[1] = true;
	}

	/// <summary>Level 1: the main menu, its buttons and panel, and two decorations.</summary>
	public static void Menu() {
		var menu = Make("menu").AddComponent<MainMenu>();
		menu.objects = new GameObject[15];
		// Seven visuals stacked by slot at y = 12 + i, so slot 11 sits at 23. Only slot 0 starts
		// opaque; the rest start clear.
		foreach (int i in new[] { 0, 1, 2, 3, 6, 10, 11 }) menu.objects[i] = Visual("menu" + i, 0, 12 + i, true, i == 0 ? 1 : 0);
		menu.objects[4] = Button("play", -4, 0, true, false, 0);
		menu.objects[5] = Button("scores", 4, 0, true, false, 0);
		menu.objects[7] = Make("menu7");
		menu.objects[8] = Sound("music");
		menu.objects[9] = Make("menu9");
		menu.objects[12] = Visual("prompt", 0, -4, true, 0);
		menu.objects[13] = Sound("tapsound");
		menu.objects[14] = Button("panel", 0, 6, false, false, 0);
		menu.numbers = new float[21];
		menu.numbers[2] = 1;
		menu.numbers[15] = 0.025f;
		menu.cues = new bool[16];
		menu.cues[0] = true;
		menu.materials = new[] { new Material(), new Material() };
		menu.scores = new TextMesh[10];
		for (int i = 0; i < 10; i++) {
			// Slot 0 is named place10 and the others place1 to place9. Rows run down from y = 5
			// (slot 0) to y = -4 (slot 9), and all start hidden.
			menu.scores[i] = Visual("place" + (i == 0 ? 10 : i), 10, 5 - i, false, 1).AddComponent<TextMesh>();
		}
		menu.facebookbutton = Button("facebookbutton", -8, -8, true, true);
		menu.Twitterbutton = Button("Twitterbutton", -4, -8, true, true);
		menu.leaderboardbutton = Button("leaderboardbutton", 0, -8, true, true);
		menu.achievmentbutton = Button("achievmentbutton", 4, -8, true, true);
		menu.destroyadsbutton = Button("destroyadsbutton", 8, -8, true, true);
		menu.panelobject = Button("panelobject", 12, -8, true, true);
		// These three are built tappable but start inactive. An inactive object also gets no
		// SendMessage.
		menu.leaderboardbutton.SetActive(false);
		menu.achievmentbutton.SetActive(false);
		menu.destroyadsbutton.SetActive(false);
		// The only non-zero entry is the middle one, 45.
		Visual("spinner", -12, 8, true, 1).AddComponent<SpinningObject>().axisSpeed = new float[] { 0, 45, 0 };
		Visual("ground", 0, -20, true, 1).AddComponent<GroundPlaneMovement>();
	}

	/// <summary>
	/// Level 2: the game. Six lanes run side by side along +z from the player (z = 0) to the
	/// enemies' spawn points (z = 60); a missile flies up its lane when its launcher is tapped.
	/// </summary>
	public static void Play() {
		var uiroot = Make("uiroot");
		uiroot.AddComponent<TimeAchievement>();
		var player = Visual("player", 0, 0, true, 1);
		// Lanes sit at x = -50 to 50, and a width of 120 spans -60 to 60, so the player's collider
		// covers every lane.
		player.transform.localScale = new Vector3(120, 4, 2);
		player.tag = "Player";
		player.AddComponent<Collider>();
		player.AddComponent<Animation>();
		Make("camera", 0, 20, -30).AddComponent<SmoothLookAt>().target = player.transform;
		var music = Prop("music");
		var facebook = Button("facebookbutton", -30, 20, true, true);
		var twitter = Button("twitterbutton", 30, 20, true, true);
		// Both start inactive. The same two objects go to each GameOverButton and to
		// PlayerMechanics below.
		facebook.SetActive(false);
		twitter.SetActive(false);

		var scoreText = Visual("score", -60, 40, true, 1);
		var score = scoreText.AddComponent<ScoreCounter>();
		var finalscore = Visual("finalscore", 0, 26, true, 0);
		var board = Visual("board", 0, 23, true, 0);
		score.texts = new[] { scoreText.AddComponent<TextMesh>(), finalscore.AddComponent<TextMesh>() };
		score.texts[0].text = "0";
		score.numbers = new float[15];
		score.objects = new[] { player, Prop("cheersound"), board };

		var shield = Visual("shield", 0, 0, true, 1);
		// A zero scale keeps the shield covering nothing until a super attack grows it. The tests
		// expect it back at 0 afterwards.
		shield.transform.localScale = new Vector3(0, 0, 0);
		shield.AddComponent<Collider>();
		shield.AddComponent<SuperAttackTrigger>();
		var meter = Visual("meter", -60, 36, false, 1);
		meter.transform.localScale = new Vector3(1, 1, 0.0001f);
		var super = Make("superattack").AddComponent<SuperAttack>();
		super.transforms = new[] { meter, Visual("meterframe", -60, 36, true, 1), shield, Prop("attackparticles3"),
			Prop("attackparticles4"), Prop("attackparticles5"), player, Prop("attack7"), Prop("shieldsound"), Prop("attacksound") }
			.Select(o => o.transform).ToArray();
		super.numbers = new float[7];
		// numbers[2] is set as 1 / numbers[1]: 5 and 0.2. The full-meter test fills it with five
		// Increase messages (5 × 0.2 = 1).
		super.numbers[1] = 5;
		super.numbers[2] = 1 / 5f;
		super.cues = new bool[5];

		// The order matters to PlayerMechanics: the tests show a hit playing explosion4 and death
		// playing explosion0.
		var explosions = new GameObject[5];
		for (int e = 0; e < 5; e++) {
			explosions[e] = Make("explosion" + e);
			var explosion = explosions[e].AddComponent<Explosion>();
			explosion.numbers = new float[15];
			explosion.cues = new bool[12];
			var flash = Prop("explosion" + e + "flash");
			flash.transform.localScale = new Vector3(13, 13, 50);
			explosion.transforms = new[] { explosions[e], Prop("explosion" + e + "part1"), flash, Prop("explosion" + e + "sparks"),
				Prop("explosion" + e + "smoke") }.Select(o => o.transform).ToArray();
			// Largest first. The explosion tests expect these scales back after a reset.
			var sizes = new[] { 19.41325f, 14, 10.85f, 8.5f, 6 };
			explosion.explosionSphere = new GameObject[5];
			for (int i = 0; i < 5; i++) {
				explosion.explosionSphere[i] = Prop("explosion" + e + "sphere" + (i + 1));
				explosion.explosionSphere[i].transform.localScale = new Vector3(sizes[i], sizes[i], sizes[i]);
			}
			explosion.electricity = Prop("explosion" + e + "electricity");
			explosion.electricTextures = new Texture[13];
			for (int i = 0; i < 13; i++) explosion.electricTextures[i] = new Texture();
		}

		var launchers = new GameObject[6];
		var missiles = new GameObject[6];
		var pools = new GameObject[6][];
		for (int k = 0; k < 6; k++) {
			// Lanes k = 0..5 sit at x = -50, -30, -10, 10, 30, 50. Names number them 1 to 6.
			float x = -50 + 20 * k;
			string lane = "" + (k + 1);
			launchers[k] = Visual("launcher" + lane, x, -5, false, 1, 2);
			launchers[k].transform.localScale = new Vector3(4, 2, 2);
			launchers[k].AddComponent<Collider>();
			launchers[k].AddComponent<ParticleEmitter>();
			var launch = Make("launch" + lane, x, 0, 4);
			launch.AddComponent<ParticleEmitter>();
			// z = 4 is the missile's rest spot. The missile test expects it back there after each
			// flight.
			missiles[k] = Visual("missile" + lane, x, 0, true, 1, 4);
			missiles[k].tag = "Ammo";
			// The collider stays off at rest, so an unfired missile meets nothing.
			missiles[k].AddComponent<Collider>().enabled = false;
			missiles[k].AddComponent<ParticleEmitter>();
			var ammo = missiles[k].AddComponent<AmmoAI>();
			ammo.objects = new GameObject[8];
			ammo.objects[1] = launchers[k];
			ammo.objects[2] = launch;
			// Fill runs after slots 1 and 2 are set, so those are kept.
			Fill(ammo.objects, "missile" + lane);
			ammo.numbers = new float[3];
			ammo.cues = new bool[] { true, false, false };
			// The lane end lies 10 beyond the enemy spawn at z = 60.
			var end = Make("laneend" + lane, x, 0, 70);
			end.transform.localScale = new Vector3(16, 16, 2);
			end.AddComponent<Collider>();
			end.AddComponent<AmmoTrigger>();

			var spawn = Make("spawn" + lane, x, 0, 60);
			pools[k] = new GameObject[9];
			for (int n = 0; n < 9; n++) {
				// Names join lane and index, e.g. enemy10 to enemy18 for lane 1. They stay
				// unambiguous only while both are single digits.
				var enemy = pools[k][n] = Visual("enemy" + lane + n, x, 0, false, 1, 60);
				enemy.tag = "Enemy";
				enemy.transform.localScale = new Vector3(2, 2, 2);
				// Enemies face -z, toward the player at z = 0.
				enemy.transform.rotation = Quaternion.LookRotation(new Vector3(0, 0, -1));
				enemy.AddComponent<Collider>().enabled = false;
				var ai = enemy.AddComponent<EnemyAI>();
				ai.objects = new GameObject[12];
				ai.objects[0] = enemy;
				ai.objects[3] = scoreText;
				ai.objects[5] = spawn;
				ai.objects[8] = super.gameObject;
				Fill(ai.objects, enemy.name);
				ai.numbers = new float[9];
				ai.cues = new bool[7];
				ai.textures = new[] { new Texture(), new Texture() };
				ai.colors = new[] { new Color(1, 1, 1, 1), new Color(1, 0.5f, 0.5f, 1) };
				// The last lane's enemies are spinners: slower, with a spinning part.
				ai.cues[5] = k == 5;
				// objects[9] is set only by Fill above, so this must stay after it. AddComponent
				// on a null slot would throw.
				if (ai.cues[5]) ai.objects[9].AddComponent<CircularMovement>().direct = 180;
			}
		}
		var enemies = Make("enemies").AddComponent<EnemyManager>();
		enemies.numbers = new float[13];
		enemies.numbers[9] = 8;
		enemies.cues = new bool[2];
		enemies.type1 = pools[0];
		enemies.type2 = pools[1];
		enemies.type3 = pools[2];
		enemies.type4 = pools[3];
		enemies.type5 = pools[4];
		enemies.type6 = pools[5];
		enemies.uiroot = uiroot;

		// x = -10 and y = 0 put this in lane 3 (k = 2), 20 along the lane; see
		// ReflectorTurnsTheMissileBackAtTheHero.
		var reflector = Visual("reflector", -10, 0, true, 1, 20);
		reflector.transform.localScale = new Vector3(4, 4, 2);
		reflector.AddComponent<Collider>();
		reflector.AddComponent<ParticleEmitter>();
		var spent = Prop("reflectorspent");
		reflector.AddComponent<Reflector>().objects = new[] { spent, spent, reflector, player, Prop("reflectorsound") };

		var hoseOutro = Make("hoseoutro").AddComponent<HoseOutro>();
		hoseOutro.hoses = new GameObject[2];
		for (int h = 0; h < 2; h++) {
			// Hoses sit at x = -70 and 70, outside the lanes' span of -60 to 60. numbers[6] gets
			// 20 and 40.
			hoseOutro.hoses[h] = Visual("hose" + (h + 1), -70 + 140 * h, 0, false, 1, 30);
			var hoses = hoseOutro.hoses[h].AddComponent<Hoses>();
			hoses.numbers = new float[9];
			hoses.numbers[6] = 20 + 20 * h;
			hoses.cues = new bool[4];
			hoses.fastTexture = new Texture();
		}

		var replay = Button("replay", -10, 20, false, false);
		var home = Button("home", 10, 20, false, false);
		var pause = Button("pause", 60, 40, true, true);
		var resume = Button("resume", 0, 10, false, false);
		var pauseMenu = pause.AddComponent<PauseMenu>();
		pauseMenu.objects = new GameObject[8];
		pauseMenu.objects[1] = Visual("overlay", 0, 0, false, 0, -10);
		pauseMenu.objects[2] = resume;
		pauseMenu.objects[3] = replay;
		pauseMenu.objects[4] = home;
		pauseMenu.objects[7] = player;
		Fill(pauseMenu.objects, "pause");
		// The pause test expects launcher taps off while paused.
		pauseMenu.colliders = launchers.Select(l => l.collider).ToArray();
		pauseMenu.one = new bool[7];
		pauseMenu.uiroot = uiroot;

		var black = Visual("blackout", 0, 0, true, 0, -20);
		// Replay loads level 2 and home loads level 1. Each button holds the other in slot 4, and
		// the replay test expects home's collider off once replay is tapped.
		foreach (var (button, other, level) in new[] { (replay, home, 2), (home, replay, 1) }) {
			var exit = button.AddComponent<GameOverButton>();
			exit.sceneNumber = level;
			exit.objects = new GameObject[9];
			exit.objects[1] = black;
			exit.objects[4] = other;
			exit.objects[6] = music;
			Fill(exit.objects, button.name);
			exit.cues = new bool[2];
			exit.facebookbutton = facebook;
			exit.Twitterbutton = twitter;
			exit.uiroot = uiroot;
		}

		var mechanics = player.AddComponent<PlayerMechanics>();
		mechanics.numbers = new float[7];
		mechanics.numbers[0] = 5;
		mechanics.cues = new bool[6];
		mechanics.objects = new GameObject[40];
		// Icons health1 to health5 sit at x = -57 to -45, one for each of the 5 in numbers[0].
		// Slot 0 is left to Fill.
		for (int i = 1; i <= 5; i++) mechanics.objects[i] = Visual("health" + i, -60 + 3 * i, 44, true, 1);
		mechanics.objects[6] = Visual("endscreen", 0, 0, false, 1, -5);
		mechanics.objects[9] = replay;
		mechanics.objects[10] = home;
		mechanics.objects[11] = finalscore;
		mechanics.objects[12] = board;
		for (int k = 0; k < 6; k++) mechanics.objects[23 + k] = launchers[k];
		mechanics.objects[30] = pause;
		mechanics.objects[32] = music;
		Fill(mechanics.objects, "player");
		mechanics.explosions = explosions;
		mechanics.enders = missiles.Concat(new[] { scoreText, super.gameObject, enemies.gameObject, hoseOutro.gameObject }).ToArray();
		mechanics.materials = new[] { new Material(), new Material() };
		mechanics.textures = new[] { new Texture(), new Texture(), new Texture(), new Texture() };
		mechanics.deathAnim = new AnimationClip();
		mechanics.facebookbutton = facebook;
		mechanics.twitterbutton = twitter;
		mechanics.uiroot = uiroot;
		// This must stay after Fill. Slot 32 is the music, and slots 13-16, 29 and 33 are
		// placeholders that only Fill makes; a null slot would throw on .audio.
		pauseMenu.noises = new[] { 32, 33, 13, 14, 15, 16, 29 }.Select(i => mechanics.objects[i].audio).ToArray();

		var skip = Button("skip", 0, 35, true, true);
		var intro = Make("intro").AddComponent<Intro>();
		intro.numbers = new float[13];
		intro.cues = new bool[24];
		foreach (int i in new[] { 0, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 22, 23 }) intro.cues[i] = true;
		intro.particles = new[] { Prop("introparticles").particleEmitter };
		var g = intro.gameobjects = new GameObject[84];
		g[4] = player;
		g[20] = enemies.gameObject;
		g[67] = skip;
		for (int k = 0; k < 6; k++) {
			g[11 + k] = launchers[k];
			g[70 + k] = missiles[k];
		}
		// What fades out starts shown and opaque, what fades in shown and clear.
		foreach (int i in new[] { 0, 2, 3, 17 }) g[i] = Prop("intro" + i, true);
		foreach (int i in new[] { 1, 5, 6, 7, 8, 9, 10, 18, 19, 21, 22, 23, 24, 25, 26, 27, 28, 29, 30, 31, 69, 78, 79, 80, 81, 82, 83 }) {
			g[i] = Prop("intro" + i, true, 0);
		}
		// Fill runs last, so the slots set above are kept.
		Fill(g, "intro");
	}

	/// <summary>A blank placeholder with every part that a script may use, away from the field.</summary>
	static GameObject Prop(string name, bool shown = false, float alpha = 1) {
		// y = -100 keeps placeholders away from the field, and the disabled collider makes them
		// meet nothing.
		var made = Visual(name, 0, -100, shown, alpha);
		made.AddComponent<Collider>().enabled = false;
		made.AddComponent<AudioSource>();
		made.AddComponent<ParticleEmitter>();
		made.AddComponent<Animation>();
		return made;
	}

	/// <summary>Fills the empty slots with placeholders named after the array's owner.</summary>
	static void Fill(GameObject[] slots, string owner) {
		for (int i = 0; i < slots.Length; i++) {
			// Only null slots are filled, so explicit ones survive. Names follow owner + "part" +
			// index, e.g. playerpart0.
			if (slots[i] == null) slots[i] = Prop(owner + "part" + i);
		}
	}

	static GameObject Make(string name, float x = 0, float y = 0, float z = 0) {
		var made = new GameObject(name);
		made.transform.position = new Vector3(x, y, z);
		return made;
	}

	static GameObject Sound(string name) {
		var made = Make(name);
		made.AddComponent<AudioSource>();
		return made;
	}

	/// <summary>An object with a renderer, shown or hidden, whose material has that alpha.</summary>
	static GameObject Visual(string name, float x, float y, bool shown, float alpha, float z = 0) {
		var made = Make(name, x, y, z);
		var renderer = made.AddComponent<Renderer>();
		renderer.enabled = shown;
		renderer.material.color = new Color(1, 1, 1, alpha);
		return made;
	}

	/// <summary>A tap target: a visual with a collider, 3 x 2 in the screen's plane.</summary>
	static GameObject Button(string name, float x, float y, bool shown, bool tappable, float alpha = 1) {
		var made = Visual(name, x, y, shown, alpha);
		made.transform.localScale = new Vector3(3, 2, 1);
		// The collider's enabled flag alone decides whether the button can be tapped.
		made.AddComponent<Collider>().enabled = tappable;
		return made;
	}
}
