// Stand-in for the engine's math: only the members that src/ calls, on the engine's axes
// (y up, z forward, x right).
using System;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 up => new Vector3(0, 1, 0);
		public static Vector3 down => new Vector3(0, -1, 0);
		public static Vector3 forward => new Vector3(0, 0, 1);
		public static Vector3 back => new Vector3(0, 0, -1);

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

		public static float Distance(Vector3 a, Vector3 b)
		{
			Vector3 d = b - a;
			return MathF.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
		}

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Math.Clamp(t, 0.0f, 1.0f);

		/// <summary>
		/// Moves at most maxDistanceDelta toward target, and returns target itself once it is within reach.
		/// </summary>
		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			float distance = Distance(current, target);
			if (distance <= maxDistanceDelta)
			{
				return target;
			}
			return current + (target - current) * (maxDistanceDelta / distance);
		}

		public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
	}

	/// <summary>
	/// A rotation held as its Euler angles in degrees, applied z first, then x, then y.
	/// </summary>
	public struct Quaternion
	{
		public Vector3 eulerAngles;

		public static Quaternion Euler(Vector3 euler) => new Quaternion { eulerAngles = euler };

		public static Vector3 operator *(Quaternion rotation, Vector3 v)
		{
			Vector3 a = rotation.eulerAngles * Mathf.Deg2Rad;
			// z turns x toward y
			v = new Vector3(v.x * MathF.Cos(a.z) - v.y * MathF.Sin(a.z), v.x * MathF.Sin(a.z) + v.y * MathF.Cos(a.z), v.z);
			// a positive x tips forward downward
			v = new Vector3(v.x, v.y * MathF.Cos(a.x) - v.z * MathF.Sin(a.x), v.y * MathF.Sin(a.x) + v.z * MathF.Cos(a.x));
			// a positive y turns forward toward +x
			return new Vector3(v.x * MathF.Cos(a.y) + v.z * MathF.Sin(a.y), v.y, v.z * MathF.Cos(a.y) - v.x * MathF.Sin(a.y));
		}
	}

	public static class Mathf
	{
		public const float Deg2Rad = MathF.PI / 180.0f;

		public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0.0f, 1.0f);

		public static float Sin(float f) => MathF.Sin(f);
	}
}
