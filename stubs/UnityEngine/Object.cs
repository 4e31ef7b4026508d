/* Stand-in for the Unity engine (not Unity): objects, components and behaviours, whose messages are found by name. */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
		internal bool destroyed;
		internal static List<GameObject> doomed = new List<GameObject>();

		// gone at the end of the frame
		public static void Destroy(Object obj) {
			// Unlike Unity, which also destroys components, this stub casts to GameObject, so
			// passing a component throws InvalidCastException.
			doomed.Add((GameObject)obj);
		}

		public static implicit operator bool(Object obj) => obj != null && !obj.destroyed;
	}

	public class GameObject : Object {
		// the objects of the loaded scene, for the host
		public static List<GameObject> scene = new List<GameObject>();
		internal static bool loading;
		internal List<Component> components = new List<Component>();
		public string tag;
		public Transform transform { get; }
		public bool activeSelf { get; private set; } = true;

		public GameObject(string name) {
			this.name = name;
			scene.Add(this);
			transform = AddComponent<Transform>();
		}

		public Renderer renderer => GetComponent<Renderer>();
		public Animation animation => GetComponent<Animation>();
		public Camera camera => GetComponent<Camera>();

		public static GameObject Find(string name) => scene.Find(g => g.activeSelf && g.name == name);

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

		public T AddComponent<T>() where T : Component, new() {
			var component = new T { gameObject = this, name = name };
			components.Add(component);
			if (!loading && activeSelf)
				component.Enable();
			return component;
		}

		public void SetActive(bool value) {
			if (activeSelf == value)
				return;
			activeSelf = value;
			// Deactivating sends no OnDisable here, unlike Unity, which calls it on each enabled
			// behaviour.
			if (value)
				Enable();
			else
				Application.coroutines.RemoveAll(r => r.owner.gameObject == this);
		}

		internal void Enable() {
			foreach (var component in components.ToList())
				component.Enable();
		}

		// leaves the scene with its children
		internal void Remove() {
			SetActive(false);
			destroyed = true;
			scene.Remove(this);
			transform.parent = null;
			foreach (var child in transform.children.ToList())
				child.gameObject.Remove();
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public Renderer renderer => gameObject.renderer;

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

		public T[] GetComponentsInChildren<T>() where T : Component =>
			gameObject.components.OfType<T>().Concat(transform.children.SelectMany(c => c.GetComponentsInChildren<T>())).ToArray();

		// when its object becomes active
		internal virtual void Enable() { }
	}

	public class Behaviour : Component { }

	public class MonoBehaviour : Behaviour {
		bool awake;
		internal bool started;

		internal object Send(string message) =>
			GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);

		internal override void Enable() {
			if (!awake) {
				awake = true;
				Send("Awake");
			}
			Send("OnEnable");
		}

		// runs to its first yield at once
		public void StartCoroutine(string methodName) {
			var routine = new Coroutine { owner = this, steps = (IEnumerator)Send(methodName) };
			if (routine.Step())
				Application.coroutines.Add(routine);
		}
	}

	public class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds(float seconds) {
			this.seconds = seconds;
		}
	}

	class Coroutine {
		internal MonoBehaviour owner;
		internal IEnumerator steps;
		internal float until;
		internal int frame;

		// runs to the next yield; false once the routine ends
		internal bool Step() {
			frame = Time.frame;
			if (!steps.MoveNext())
				return false;
			until = steps.Current is WaitForSeconds wait ? Time.time + wait.seconds : 0;
			return true;
		}
	}

	public class RequireComponent : Attribute {
		/// <summary>
		/// The type is ignored. Unlike Unity, adding a component marked with this attribute adds
		/// nothing else.
		/// </summary>
		public RequireComponent(Type type) { }
	}
}
