/* Test helpers: a scene loaded and played with the mouse, as the host does. The engine's state is static, so tests run one at a time. */
using System;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

static class Play {
	static Play() {
		Scenes.Register();
	}

	public static void Load(string name) {
		Application.LoadLevel(name);
		Application.Load();
	}

	public static Vector3 At(string name) => Camera.main.WorldToScreenPoint(GameObject.Find(name).transform.position);

	public static void Click(Vector3 point) {
		Application.Frame(point, true);
		Application.Frame(point, false);
	}

	public static void Drag(string name, Vector3 to) {
		Application.Frame(At(name), true);
		Application.Frame(to, true);
		Application.Frame(to, false);
	}

	public static void Wait(float seconds) {
		for (int frames = (int)MathF.Round(seconds / Time.deltaTime); frames > 0; frames--)
			Application.Frame(Vector3.zero, false);
	}
}
