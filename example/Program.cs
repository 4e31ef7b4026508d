/* The start, in the host's place: loads the scene its argument names (Title by default) and runs frames from commands on standard input. */
using System;
using System.Globalization;
using UnityEngine;

// Sets the culture to invariant so that float.TryParse and the printed numbers use a dot as the
// decimal mark on every machine's locale.
CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
Scenes.Register();
// LoadLevel only records the name and Load builds that scene. A name with no entry in
// Application.scenes makes Load throw KeyNotFoundException.
Application.LoadLevel(args.Length > 0 ? args[0] : "Title");
Application.Load();
Console.WriteLine("scene " + Application.loadedLevelName);
var mouse = Vector3.zero;
string line;
// Each input line is one command. For example, "wait 0.5" runs Round(0.5 / (1/60)) = 30 frames
// with the button up.
while ((line = Console.ReadLine()) != null) {
	var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	var command = words.Length > 0 ? words[0] : "";
	float value;
	// "down" and "move" both run one frame with the button held. Frame counts it as a press only
	// if the previous frame had the button up, so a second "down" acts as a drag.
	if ((command == "down" || command == "move") && words.Length == 3 && float.TryParse(words[1], out value) && float.TryParse(words[2], out var y)) {
		mouse = new Vector3(value, y, 0);
		Step(true);
	} else if (command == "up" && words.Length == 1)
		Step(false);
	else if (command == "wait" && words.Length == 2 && float.TryParse(words[1], out value))
		for (int frames = (int)MathF.Round(value / Time.deltaTime); frames > 0; frames--)
			Step(false);
	else if (command == "show" && words.Length == 1)
		Show();
	else
		Console.WriteLine("can't read: " + line);
}

void Step(bool button) {
	// Frame returns true when a level loaded at the end of that frame, and only then is the new
	// name printed.
	if (Application.Frame(mouse, button))
		Console.WriteLine("scene " + Application.loadedLevelName);
}

static void Show() {
	Console.WriteLine($"{Application.loadedLevelName} at {Time.time:F2} s");
	// Lists every object of the loaded scene, inactive ones included.
	foreach (var g in GameObject.scene) {
		var text = g.name + (g.activeSelf ? ": active" : ": inactive");
		if (g.renderer)
			text += g.renderer.enabled ? ", shown" : ", hidden";
		var position = g.transform.position;
		// With the camera at (0, 0, -10), an object at (-2, 0, 0) prints screen (200, 300, 10).
		text += $", position {position}, screen {Camera.main.WorldToScreenPoint(position)}, scale {g.transform.localScale}, euler {g.transform.eulerAngles}";
		if (g.animation)
			text += ", playing " + (g.animation.playing ?? "nothing");
		var particles = g.GetComponent<ParticleSystem>();
		if (particles)
			text += particles.IsAlive(true) ? ", particles alive" : ", particles done";
		Console.WriteLine(text);
	}
}
