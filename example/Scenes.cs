/* The host's part: each scene's objects built in code, with the names that the scripts look up (no scene files, nothing drawn). */
using System;
using UnityEngine;

public static class Scenes {
	public static void Register() {
		Application.scenes["Title"] = Title;
		Application.scenes["quest_1_1"] = () => { };
		Application.scenes["quest_1_2"] = () => { };
	}

	static GameObject Make(string name, float x, float y, float z) {
		var g = new GameObject(name);
		g.transform.position = new Vector3(x, y, z);
		return g;
	}

	static GameObject Camera(string name, float x, float y, float z) {
		var g = Make(name, x, y, z);
		g.AddComponent<Camera>();
		g.tag = "MainCamera";
		return g;
	}

	// shown, with a collider of the given size
	static GameObject Solid(string name, float x, float y, float z, Vector3 size) {
		var g = Make(name, x, y, z);
		g.transform.localScale = size;
		g.AddComponent<Renderer>();
		g.AddComponent<Collider>();
		return g;
	}

	static void Title() {
		Camera("Camera", 0, 0, -10);
		Make("TitleManager", 0, 0, 0).AddComponent<TitleManager>();
		var load = Make("LoadScene", 0, 0, 0).AddComponent<LoadScene>();
		Solid("PowerShovelButton", -2, 0, 0, new Vector3(2, 1, 1)).AddComponent<Button>().onClick = load.PowerShovelScene;
		Solid("MixerTruckButton", 2, 0, 0, new Vector3(2, 1, 1)).AddComponent<Button>().onClick = load.MixerTruckScene;
	}
}

// a UI button: a click on its collider calls onClick
public class Button : MonoBehaviour {
	public Action onClick;

	void OnMouseDown() {
		onClick();
	}
}
