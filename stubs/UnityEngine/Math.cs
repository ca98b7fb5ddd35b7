// A plain stand-in of the Unity engine: vectors, rotations and random numbers. System.Numerics
// does the arithmetic.
using System;
using Numeric = System.Numerics;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x;

		public float y;

		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero { get { return new Vector3(0f, 0f, 0f); } }

		internal float magnitude { get { return (float)Math.Sqrt(this.x * this.x + this.y * this.y + this.z * this.z); } }

		public static Vector3 Lerp(Vector3 from, Vector3 to, float t)
		{
			return from + (to - from) * Math.Clamp(t, 0f, 1f);
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		/// <summary>
		/// True when the two lie closer than the engine's small tolerance.
		/// </summary>
		public static bool operator ==(Vector3 a, Vector3 b)
		{
			Vector3 d = a - b;
			return d.x * d.x + d.y * d.y + d.z * d.z < 9.999999E-11f;
		}

		public static bool operator !=(Vector3 a, Vector3 b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			return other is Vector3 && this == (Vector3)other;
		}

		public override int GetHashCode()
		{
			return this.x.GetHashCode() ^ this.y.GetHashCode() ^ this.z.GetHashCode();
		}
	}

	public struct Quaternion
	{
		private Numeric.Quaternion value;

		private Quaternion(Numeric.Quaternion value)
		{
			this.value = value;
		}

		/// <summary>
		/// Turns about z, then x, then y, as the engine does.
		/// </summary>
		public static Quaternion Euler(float x, float y, float z)
		{
			return new Quaternion(Numeric.Quaternion.CreateFromYawPitchRoll(y * Angle.Radians, x * Angle.Radians, z * Angle.Radians));
		}

		internal static Quaternion AngleAxis(float angle, Vector3 axis)
		{
			return new Quaternion(Numeric.Quaternion.CreateFromAxisAngle(Numeric.Vector3.Normalize(new Numeric.Vector3(axis.x, axis.y, axis.z)), angle * Angle.Radians));
		}

		public static Quaternion Slerp(Quaternion from, Quaternion to, float t)
		{
			return new Quaternion(Numeric.Quaternion.Slerp(from.value, to.value, Math.Clamp(t, 0f, 1f)));
		}

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(a.value * b.value);
		}

		public static Vector3 operator *(Quaternion rotation, Vector3 point)
		{
			Numeric.Vector3 turned = Numeric.Vector3.Transform(new Numeric.Vector3(point.x, point.y, point.z), rotation.value);
			return new Vector3(turned.X, turned.Y, turned.Z);
		}

		/// <summary>
		/// The angles that Euler takes, each in 0..360 as the engine reports them: x stays within
		/// -90..90 before that, so Euler(100, 0, 0) reads back as (80, 180, 180).
		/// </summary>
		public Vector3 eulerAngles
		{
			get
			{
				Numeric.Quaternion q = this.value;
				float sinX = Math.Clamp(-2f * (q.Y * q.Z - q.W * q.X), -1f, 1f);
				float x = (float)Math.Asin(sinX);
				float y;
				float z;
				if (Math.Abs(sinX) > 0.9999f)
				{
					y = (float)Math.Atan2(-2f * (q.X * q.Z - q.W * q.Y), 1f - 2f * (q.Y * q.Y + q.Z * q.Z));
					z = 0f;
				}
				else
				{
					y = (float)Math.Atan2(2f * (q.X * q.Z + q.W * q.Y), 1f - 2f * (q.X * q.X + q.Y * q.Y));
					z = (float)Math.Atan2(2f * (q.X * q.Y + q.W * q.Z), 1f - 2f * (q.X * q.X + q.Z * q.Z));
				}
				return new Vector3(Angle.Degrees(x), Angle.Degrees(y), Angle.Degrees(z));
			}
		}
	}

	internal static class Angle
	{
		public const float Radians = (float)(Math.PI / 180.0);

		/// <summary>
		/// Radians to degrees in 0..360.
		/// </summary>
		public static float Degrees(float radians)
		{
			float degrees = radians / Radians % 360f;
			// Adding 0 turns -0 into 0.
			return degrees < 0f ? degrees + 360f : degrees + 0f;
		}
	}

	public static class Random
	{
		private static System.Random numbers = new System.Random();

		/// <summary>
		/// Setting it makes the draws that follow repeatable.
		/// </summary>
		public static int seed
		{
			set { numbers = new System.Random(value); }
		}

		/// <summary>
		/// From min up to, but not including, max.
		/// </summary>
		public static int Range(int min, int max)
		{
			return numbers.Next(min, max);
		}
	}
}
