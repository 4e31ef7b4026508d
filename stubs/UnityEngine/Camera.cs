/* Stand-in for the Unity engine (not Unity): a plain orthographic camera, box colliders and picking along the camera's rays. */
using System;

namespace UnityEngine {
	// looks along +z from its position, 100 pixels to a world unit, centred on the 800x600 screen; its rotation is not used
	public class Camera : Behaviour {
		public static Camera main => GameObject.scene.Find(g => g.activeSelf && g.tag == "MainCamera")?.camera;

		public Vector3 WorldToScreenPoint(Vector3 position) {
			var d = position - transform.position;
			return new Vector3(400 + d.x * 100, 300 + d.y * 100, d.z);
		}

		public Vector3 ScreenToWorldPoint(Vector3 position) => transform.position + new Vector3((position.x - 400) / 100, (position.y - 300) / 100, position.z);

		public Ray ScreenPointToRay(Vector3 position) => new Ray { origin = ScreenToWorldPoint(new Vector3(position.x, position.y, 0)) };
	}

	// runs along +z
	public struct Ray {
		public Vector3 origin;
	}

	public struct RaycastHit {
		public Collider collider;
	}

	// a box of the object's localScale around its position
	public class Collider : Component { }

	public static class Physics {
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);

		// the nearest collider of an active object that the ray meets within distance
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance) {
			hitInfo = new RaycastHit();
			foreach (var g in GameObject.scene) {
				Vector3 p = g.transform.position, half = g.transform.localScale * 0.5f, o = ray.origin;
				float depth = p.z - half.z - o.z;
				var collider = g.GetComponent<Collider>();
				if (collider && g.activeSelf && Math.Abs(o.x - p.x) <= half.x && Math.Abs(o.y - p.y) <= half.y && depth >= 0 && depth <= distance) {
					distance = depth;
					hitInfo.collider = collider;
				}
			}
			return hitInfo.collider;
		}
	}
}
