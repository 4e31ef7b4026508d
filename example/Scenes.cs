/* The host's part: each scene's objects built in code, with the names that the scripts look up (no scene files, nothing drawn). */
using System;
using UnityEngine;

public static class Scenes {
	/// <summary>
	/// Register must run before Application.Load, which looks up the builder by level name.
	/// </summary>
	public static void Register() {
		Application.scenes["Title"] = Title;
		Application.scenes["quest_1_1"] = Excavator;
		Application.scenes["quest_1_2"] = MixerTruck;
		Application.scenes["CFX_Demo"] = Demo;
	}

	static GameObject Make(string name, float x, float y, float z) {
		var g = new GameObject(name);
		g.transform.position = new Vector3(x, y, z);
		return g;
	}

	static GameObject Camera(string name, float x, float y, float z) {
		var g = Make(name, x, y, z);
		g.AddComponent<Camera>();
		// Camera.main returns the first active object with this tag, so each scene makes exactly
		// one such camera.
		g.tag = "MainCamera";
		return g;
	}

	// shown, with a collider of the given size
	static GameObject Solid(string name, float x, float y, float z, Vector3 size) {
		var g = Make(name, x, y, z);
		// localScale is also the box that Physics.Raycast tests. For example, a size of (2, 1, 1)
		// is 2 units wide.
		g.transform.localScale = size;
		g.AddComponent<Renderer>();
		g.AddComponent<Collider>();
		return g;
	}

	static void Title() {
		Camera("Camera", 0, 0, -10);
		Make("TitleManager", 0, 0, 0).AddComponent<TitleManager>();
		var load = Make("LoadScene", 0, 0, 0).AddComponent<LoadScene>();
		// Clicks reach Button through OnMouseDown on the raycast hit. With the camera at x 0, this
		// button spans world x -3..-1, which is screen x 100..300.
		Solid("PowerShovelButton", -2, 0, 0, new Vector3(2, 1, 1)).AddComponent<Button>().onClick = load.PowerShovelScene;
		Solid("MixerTruckButton", 2, 0, 0, new Vector3(2, 1, 1)).AddComponent<Button>().onClick = load.MixerTruckScene;
	}

	// both puzzles: the pieces at their home points and scales, their board parts hidden at the middles of their windows
	static void Puzzle(string board, params (string name, float x, float y, float z, Vector3 scale, float boardX, float boardY)[] pieces) {
		Camera("PuzzleCamera", 0.2f, 3, -20).AddComponent<PuzzleCamera>();
		// "Main Camera" is a plain object with no Camera component and no tag, so picking and
		// screen points go through PuzzleCamera. Its y angle starts at 334, which the excavator
		// test compares against.
		Make("Main Camera", 0.2f, 3, -20).transform.eulerAngles = new Vector3(0, 334, 0);
		// The board has no collider, so a ray never stops on it.
		Make(board, 0.2f, 3.3f, 1).AddComponent<Renderer>();
		foreach (var p in pieces) {
			// Each piece gets a collider near z -10.5. Its target, named without "_P", gets only a
			// hidden renderer and no collider, so a click can only pick the piece.
			Solid(p.name + "_P", p.x, p.y, p.z, p.scale).AddComponent<PuzzleBehaviour>();
			Make(p.name, p.boardX, p.boardY, 0).AddComponent<Renderer>().enabled = false;
		}
		Solid("HomeButton", -3.3f, 5.5f, -10, new Vector3(0.5f, 0.5f, 1));
		// the manager shows the firework again, so it is only hidden when done
		var firework = Effect("CFX_Firework", 2);
		firework.AddComponent<CFX_ShurikenThreadFix>();
		firework.AddComponent<CFX_AutoDestructShuriken>().OnlyDeactivate = true;
		Effect("Tsuchikemuri", 3);
	}

	/// <summary>
	/// Effects sit at z -5. Their duration is counted from when the object is enabled, so IsAlive
	/// turns false that many seconds later.
	/// </summary>
	static GameObject Effect(string name, float duration) {
		var g = Make(name, 0.2f, 3, -5);
		g.AddComponent<ParticleSystem>().duration = duration;
		return g;
	}

	static void Excavator() {
		Puzzle("Powershovel_bg",
			("Shovel", 0.6229f, 1.4109f, -10.551f, new Vector3(0.5171412f, 0.557623f, 0.5100805f), -0.50542f, 2.5746f),
			("Arm_1", 1.2638f, 1.3574f, -10.551f, new Vector3(0.5592958f, 0.6912707f, 0.6406694f), -0.27226f, 3.9224f),
			("Body", -0.073141f, 1.3294f, -10.551f, new Vector3(0.6316988f, 0.8778146f, 0.7641121f), 0.2741f, 3.1244f),
			("Cockpit", -0.86938f, 1.3253f, -10.551f, new Vector3(0.5595614f, 0.7667064f, 0.6001464f), 0.99745f, 2.7586f));
		Make("powershovel", 0.2f, 3.3f, 0).AddComponent<Animation>();
		// The manager is made last, so Load wakes it after every other object of the scene.
		Make("Gamemanager", 0, 0, 0).AddComponent<Gamemanager_1>();
	}

	static void MixerTruck() {
		Puzzle("Mixertruck_bg",
			("MT_1", 1.198f, 1.4109f, -10, new Vector3(0.6510102f, 0.4278834f, 0.6421219f), -0.11331f, 2.9018f),
			("MT_2", 0.54539f, 1.3574f, -10, new Vector3(0.4450996f, 0.6296847f, 0.5835915f), 1.12f, 3.8128f),
			("MT_3", -0.78554f, 1.416f, -10, new Vector3(0.8691154f, 0.4571949f, 0.7641121f), 0.44272f, 4.4361f),
			("MT_4", -0.06589f, 1.2645f, -10, new Vector3(0.5595614f, 0.5039386f, 0.6001464f), -0.27758f, 3.6508f));
		Make("concrete_mixer", 0.2f, 3.3f, 0).AddComponent<Renderer>();
		Effect("ConcreteParticle", 5);
		// The mixer test reads "MTAnimation" from this node's Animation.
		var node = Make("MovieCameraNode", 0.2f, 3, -20);
		node.AddComponent<Animator>();
		node.AddComponent<Animation>();
		Make("Gamemanager", 0, 0, 0).AddComponent<Gamemanager_2>();
	}

	// the effect scripts that the game's scenes don't use
	static void Demo() {
		var centre = Make("Centre", 0, 0, 0);
		// The camera starts 10 units from Centre, and the demo test checks that this distance
		// holds while the camera orbits.
		Camera("Camera", 0, 0, -10).AddComponent<CFX_Demo_RotateCamera>().rotationCenter = centre.transform;
		var effects = Make("Effects", 0, 0, 0);
		// Its children last 2, 4 and 6 seconds (2 * i), so the parent goes once the third is
		// removed.
		effects.AddComponent<CFX_AutodestructWhenNoChildren>();
		for (int i = 1; i <= 3; i++) {
			var effect = Make("Effect_" + i, 0, 0, 0);
			// Parenting makes them children of Effects, so childCount counts them and removing the
			// parent removes them too.
			effect.transform.parent = effects.transform;
			effect.AddComponent<ParticleSystem>().duration = 2 * i;
			effect.AddComponent<CFX_AutoDestructShuriken>();
			effect.AddComponent<CFX_Demo_RandomDir>();
			var move = effect.AddComponent<CFX_Demo_RandomDirectionTranslate>();
			move.speed = 1;
			// Only Effect_3 falls.
			move.gravity = i == 3;
			effect.AddComponent<CFX_AutoRotate>().rotation = new Vector3(0, 90 * i, 0);
		}
	}
}

// a UI button: a click on its collider calls onClick
public class Button : MonoBehaviour {
	public Action onClick;

	/// <summary>
	/// Application.Frame sends this by name only on the frame the button goes down over this
	/// collider, so a drag or a release does not call it.
	/// </summary>
	void OnMouseDown() {
		onClick();
	}
}
