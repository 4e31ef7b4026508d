/* Stand-in for the Unity engine (not Unity): vectors, and a transform holding position, scale, euler angles and the hierarchy. */
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 forward => new Vector3(0, 0, 1);
		public static Vector3 up => new Vector3(0, 1, 0);
		public Vector3 normalized => this * (1 / MathF.Sqrt(x * x + y * y + z * z));

		public void Scale(Vector3 scale) {
			x *= scale.x;
			y *= scale.y;
			z *= scale.z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
	}

	public enum Space { World, Self }

	public class Transform : Component {
		public Vector3 position, localScale = new Vector3(1, 1, 1);
		Vector3 euler;
		Transform parentTransform;
		internal List<Transform> children = new List<Transform>();

		// read in 0..360
		public Vector3 eulerAngles {
			get => euler;
			set => euler = new Vector3((value.x % 360 + 360) % 360, (value.y % 360 + 360) % 360, (value.z % 360 + 360) % 360);
		}

		public Transform parent {
			get => parentTransform;
			set {
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		public int childCount => children.Count;

		// adds to the euler angles in either space: exact for turns about one axis
		public void Rotate(Vector3 eulers, Space relativeTo) {
			eulerAngles = euler + eulers;
		}

		public void Rotate(float xAngle, float yAngle, float zAngle) {
			Rotate(new Vector3(xAngle, yAngle, zAngle), Space.Self);
		}

		public void RotateAround(Vector3 point, Vector3 axis, float angle) {
			axis = axis.normalized;
			position = point + Turn(position - point, axis, angle);
			Rotate(axis * angle, Space.World);
		}

		// along the object's own axes, turned as Unity does: z, then x, then y
		public void Translate(Vector3 translation) {
			position += Turn(Turn(Turn(translation, Vector3.forward, euler.z), new Vector3(1, 0, 0), euler.x), Vector3.up, euler.y);
		}

		// v turned by degrees about the unit axis k
		static Vector3 Turn(Vector3 v, Vector3 k, float degrees) {
			float a = degrees * MathF.PI / 180, cos = MathF.Cos(a), sin = MathF.Sin(a);
			var cross = new Vector3(k.y * v.z - k.z * v.y, k.z * v.x - k.x * v.z, k.x * v.y - k.y * v.x);
			return v * cos + cross * sin + k * ((k.x * v.x + k.y * v.y + k.z * v.z) * (1 - cos));
		}
	}
}
