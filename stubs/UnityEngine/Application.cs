/* Stand-in for the Unity engine (not Unity): scenes and frames, time, the mouse and random numbers. */
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public static class Application {
		// the host's scenes: each builds its objects in code
		public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		public static string loadedLevelName;
		internal static List<Coroutine> coroutines = new List<Coroutine>();
		static string next;
		static GameObject pressed;

		// the level replaces the scene at the end of the frame
		public static void LoadLevel(string name) {
			next = name;
		}

		// builds the level asked for whole, then wakes its active objects
		public static void Load() {
			GameObject.scene.Clear();
			coroutines.Clear();
			loadedLevelName = next;
			next = null;
			GameObject.loading = true;
			scenes[loadedLevelName]();
			GameObject.loading = false;
			foreach (var g in GameObject.scene.ToList())
				if (g.activeSelf)
					g.Enable();
		}

		// one frame with the mouse at a screen point and the left button held or not; true when a level loaded
		public static bool Frame(Vector3 mouse, bool button) {
			Time.frame++;
			Time.time = Time.frame * Time.deltaTime;
			Input.Set(mouse, button);
			if (Input.GetMouseButtonDown(0)) {
				pressed = Physics.Raycast(Camera.main.ScreenPointToRay(mouse), out var hit, float.MaxValue) ? hit.collider.gameObject : null;
				Send(pressed, "OnMouseDown");
			} else if (button)
				Send(pressed, "OnMouseDrag");
			foreach (var b in GameObject.scene.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList()) {
				if (!b.gameObject.activeSelf)
					continue;
				if (!b.started) {
					b.started = true;
					b.Send("Start");
				}
				b.Send("Update");
			}
			foreach (var r in coroutines.ToList())
				if (coroutines.Contains(r) && r.frame < Time.frame && Time.time >= r.until && !r.Step())
					coroutines.Remove(r);
			foreach (var g in Object.doomed)
				g.Remove();
			Object.doomed.Clear();
			if (next == null)
				return false;
			Load();
			return true;
		}

		static void Send(GameObject target, string message) {
			if (target)
				foreach (var b in target.components.OfType<MonoBehaviour>())
					b.Send(message);
		}
	}

	public static class Time {
		public static float time { get; internal set; }
		public static readonly float deltaTime = 1 / 60f;
		internal static int frame;
	}

	// the left button only
	public static class Input {
		static bool held, wasHeld;
		public static Vector3 mousePosition { get; private set; }

		internal static void Set(Vector3 mouse, bool button) {
			mousePosition = mouse;
			wasHeld = held;
			held = button;
		}

		public static bool GetMouseButtonDown(int button) => held && !wasHeld;
		public static bool GetMouseButtonUp(int button) => wasHeld && !held;
	}

	public static class Random {
		static System.Random random = new System.Random();

		public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
	}
}
