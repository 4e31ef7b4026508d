/* Stand-in for the Unity engine (not Unity): nothing is drawn; renderers, animations and particles keep their state. */
using System.Linq;

namespace UnityEngine {
	public class Renderer : Component {
		public bool enabled = true;
	}

	public class Animation : Behaviour {
		public string playing;

		public void Play(string animation) {
			playing = animation;
		}
	}

	public class Animator : Behaviour { }

	// plays for duration seconds from when its object is enabled, or from Play; silent while its object is inactive
	public class ParticleSystem : Component {
		public float duration;
		public bool enableEmission = true;
		float start;

		internal override void Enable() {
			start = Time.time;
		}

		ParticleSystem[] Systems(bool withChildren) => withChildren ? GetComponentsInChildren<ParticleSystem>() : new[] { this };

		public bool IsAlive(bool withChildren) => Systems(withChildren).Any(p => p.gameObject.activeSelf && Time.time < p.start + p.duration);

		public void Play(bool withChildren) {
			foreach (var p in Systems(withChildren))
				p.start = Time.time;
		}
	}
}
