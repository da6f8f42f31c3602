// The builders of the game's levels, in place of the engine's scenes: each makes the objects that
// the level's scripts use, fills their arrays and joins them. No art: blank placeholders.
using UnityEngine;

public static class Levels {
	public static void Register() {
		Host.levels[0] = Splash;
		Host.levels[1] = Menu;
	}

	/// <summary>Level 0: the logo fades out, a pause, black fades in, then level 1.</summary>
	public static void Splash() {
		var logo = Make("splash").AddComponent<LogoAnimation>();
		logo.objects = new[] { Visual("logo", 0, 0, true, 1), Visual("black", 0, 0, true, 0) };
		logo.numbers = new float[5];
		logo.cues = new bool[4];
		logo.cues[1] = true;
	}

	/// <summary>Level 1: the main menu, its buttons and panel, and two decorations.</summary>
	public static void Menu() {
		var menu = Make("menu").AddComponent<MainMenu>();
		menu.objects = new GameObject[15];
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
			menu.scores[i] = Visual("place" + (i == 0 ? 10 : i), 10, 5 - i, false, 1).AddComponent<TextMesh>();
		}
		menu.facebookbutton = Button("facebookbutton", -8, -8, true, true);
		menu.Twitterbutton = Button("Twitterbutton", -4, -8, true, true);
		menu.leaderboardbutton = Button("leaderboardbutton", 0, -8, true, true);
		menu.achievmentbutton = Button("achievmentbutton", 4, -8, true, true);
		menu.destroyadsbutton = Button("destroyadsbutton", 8, -8, true, true);
		menu.panelobject = Button("panelobject", 12, -8, true, true);
		menu.leaderboardbutton.SetActive(false);
		menu.achievmentbutton.SetActive(false);
		menu.destroyadsbutton.SetActive(false);
		Visual("spinner", -12, 8, true, 1).AddComponent<SpinningObject>().axisSpeed = new float[] { 0, 45, 0 };
		Visual("ground", 0, -20, true, 1).AddComponent<GroundPlaneMovement>();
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
		made.AddComponent<Collider>().enabled = tappable;
		return made;
	}
}
