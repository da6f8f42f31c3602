// The start: does the engine's part. It registers each level's builder, loads the first level
// (the first argument, default 0) and plays frames of 1/60 s from commands read one a line:
//   wait SECONDS        plays SECONDS x 60 frames
//   tap NAME            a touch begins on the next frame at the active object NAME's (x, y)
//   send NAME MESSAGE   sends MESSAGE to the object NAME, as a UI button's click does
//   look                a line for each active object whose renderer is enabled
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program {
	public static int Main(string[] args) {
		Levels.Register();
		Host.Load(args.Length > 0 ? int.Parse(args[0]) : 0);
		string line;
		while ((line = Console.ReadLine()) != null) Command(line);
		return 0;
	}

	public static void Command(string line) {
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		if (words[0] == "wait" && words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds)) {
			for (int i = 0; i < Math.Round(seconds * 60); i++) Host.Frame(1 / 60f);
		}
		else if (words[0] == "tap" && words.Length == 2) {
			var target = Find(words[1]);
			if (target) Host.Touch(new Vector2(target.transform.position.x, target.transform.position.y));
		}
		else if (words[0] == "send" && words.Length == 3) {
			var target = Find(words[1]);
			if (target) target.SendMessage(words[2]);
		}
		else if (words[0] == "look" && words.Length == 1) {
			foreach (var o in Host.objects.Where(o => o.activeSelf && o.renderer != null && o.renderer.enabled).ToArray()) {
				var text = o.GetComponent<TextMesh>();
				Console.WriteLine(o.name + " at " + o.transform.position + " turned " + o.transform.rotation
					+ " alpha " + o.renderer.material.color.a.ToString("0.###", CultureInfo.InvariantCulture)
					+ (text != null ? " text " + text.text : ""));
			}
		}
		else Console.WriteLine("Unknown command: " + line);
	}

	static GameObject Find(string name) {
		var found = Host.objects.FirstOrDefault(o => o.activeSelf && o.name == name);
		if (!found) Console.WriteLine("No active object named " + name);
		return found;
	}
}
