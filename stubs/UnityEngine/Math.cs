// Stand-in for the Unity engine's vectors, rotations, math helpers, curves, layers and colliders.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x;

		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public float sqrMagnitude
		{
			get
			{
				return this.x * this.x + this.y * this.y;
			}
		}

		public override string ToString()
		{
			return "(" + this.x + ", " + this.y + ")";
		}
	}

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

		public static Vector3 forward
		{
			get
			{
				return new Vector3(0f, 0f, 1f);
			}
		}

		public static Vector3 up
		{
			get
			{
				return new Vector3(0f, 1f, 0f);
			}
		}

		public float magnitude
		{
			get
			{
				return (float)Math.Sqrt(Vector3.Dot(this, this));
			}
		}

		public static float Distance(Vector3 a, Vector3 b)
		{
			return (a - b).magnitude;
		}

		public static float Dot(Vector3 a, Vector3 b)
		{
			return a.x * b.x + a.y * b.y + a.z * b.z;
		}

		public static Vector3 Cross(Vector3 a, Vector3 b)
		{
			return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}

		public static float SignedAngle(Vector3 from, Vector3 to, Vector3 axis)
		{
			// A zero vector makes this 0/0, so the angle comes out NaN, where Unity returns 0.
			float cos = Vector3.Dot(from, to) / (from.magnitude * to.magnitude);
			float angle = (float)(Math.Acos(Mathf.Clamp(cos, -1f, 1f)) * 180.0 / Math.PI);
			return Vector3.Dot(axis, Vector3.Cross(from, to)) < 0f ? -angle : angle;
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		public static Vector3 operator *(float d, Vector3 a)
		{
			return a * d;
		}

		public override string ToString()
		{
			return "(" + this.x + ", " + this.y + ", " + this.z + ")";
		}
	}

	public struct Quaternion
	{
		public float x;

		public float y;

		public float z;

		public float w;

		public static Quaternion identity
		{
			get
			{
				return new Quaternion
				{
					w = 1f
				};
			}
		}

		/// <summary>
		/// Degrees around z, then x, then y, as the engine composes them.
		/// </summary>
		public static Quaternion Euler(float x, float y, float z)
		{
			double rx = x * Math.PI / 360.0;
			double ry = y * Math.PI / 360.0;
			double rz = z * Math.PI / 360.0;
			double cx = Math.Cos(rx), sx = Math.Sin(rx), cy = Math.Cos(ry), sy = Math.Sin(ry), cz = Math.Cos(rz), sz = Math.Sin(rz);
			return new Quaternion
			{
				x = (float)(sx * cy * cz + cx * sy * sz),
				y = (float)(cx * sy * cz - sx * cy * sz),
				z = (float)(cx * cy * sz - sx * sy * cz),
				w = (float)(cx * cy * cz + sx * sy * sz)
			};
		}

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			Vector3 u = new Vector3(q.x, q.y, q.z);
			Vector3 t = 2f * Vector3.Cross(u, v);
			return v + q.w * t + Vector3.Cross(u, t);
		}
	}

	public static class Mathf
	{
		public static float Clamp(float v, float min, float max)
		{
			return v < min ? min : (v > max ? max : v);
		}

		public static float Clamp01(float v)
		{
			return Mathf.Clamp(v, 0f, 1f);
		}

		public static float Lerp(float a, float b, float t)
		{
			return a + (b - a) * Mathf.Clamp01(t);
		}

		public static float Abs(float f)
		{
			return Math.Abs(f);
		}

		public static bool Approximately(float a, float b)
		{
			return Math.Abs(b - a) < Math.Max(1E-06f * Math.Max(Math.Abs(a), Math.Abs(b)), float.Epsilon * 8f);
		}

		public static float Max(float a, float b)
		{
			return a > b ? a : b;
		}

		public static float Sqrt(float f)
		{
			return (float)Math.Sqrt(f);
		}

		/// <summary>
		/// Critically damped spring toward the target: the change per step is capped by maxSpeed and the
		/// target is never overshot.
		/// </summary>
		public static float SmoothDamp(float current, float target, ref float currentVelocity, float smoothTime, float maxSpeed, float deltaTime)
		{
			smoothTime = Math.Max(0.0001f, smoothTime);
			float omega = 2f / smoothTime;
			float x = omega * deltaTime;
			float exp = 1f / (1f + x + 0.48f * x * x + 0.235f * x * x * x);
			float maxChange = maxSpeed * smoothTime;
			float change = Mathf.Clamp(current - target, -maxChange, maxChange);
			float goal = current - change;
			float temp = (currentVelocity + omega * change) * deltaTime;
			currentVelocity = (currentVelocity - omega * temp) * exp;
			float result = goal + (change + temp) * exp;
			if (target - current > 0f == result > target)
			{
				result = target;
				currentVelocity = (result - target) / deltaTime;
			}
			return result;
		}
	}

	public struct Keyframe
	{
		public Keyframe(float time, float value)
		{
			this.time = time;
			this.value = value;
		}

		public float time;

		public float value;
	}

	/// <summary>
	/// Keys in time order, linearly interpolated and held flat past both ends.
	/// </summary>
	public class AnimationCurve
	{
		public AnimationCurve(params Keyframe[] keys)
		{
			this.keys = keys;
		}

		public readonly Keyframe[] keys;

		public float Evaluate(float time)
		{
			if (this.keys.Length == 0)
			{
				return 0f;
			}
			if (time <= this.keys[0].time)
			{
				return this.keys[0].value;
			}
			for (int i = 1; i < this.keys.Length; i++)
			{
				if (time <= this.keys[i].time)
				{
					Keyframe a = this.keys[i - 1];
					Keyframe b = this.keys[i];
					// Interpolation between keys is linear here, whereas Unity builds a cubic
					// curve from each key's tangents.
					return Mathf.Lerp(a.value, b.value, (time - a.time) / (b.time - a.time));
				}
			}
			return this.keys[this.keys.Length - 1].value;
		}
	}

	public struct LayerMask
	{
		public int value;

		private static readonly List<string> layerNames = new List<string>
		{
			"Default"
		};

		public static implicit operator LayerMask(int value)
		{
			return new LayerMask
			{
				value = value
			};
		}

		/// <summary>
		/// Each new name is given the next free layer, so one name always maps to one layer.
		/// </summary>
		public static int NameToLayer(string layerName)
		{
			// Unlike Unity, which returns -1 for a name not defined in the project, this stub adds
			// the name and returns the next index, so the first new name gets 1.
			if (!LayerMask.layerNames.Contains(layerName))
			{
				LayerMask.layerNames.Add(layerName);
			}
			return LayerMask.layerNames.IndexOf(layerName);
		}
	}

	/// <summary>
	/// An axis-aligned box in world space; every enabled collider takes part in line casts.
	/// </summary>
	public class Collider : Component
	{
		public static readonly List<Collider> all = new List<Collider>();

		public Vector3 center;

		public Vector3 size;

		public bool isTrigger;

		public Collider()
		{
			Collider.all.Add(this);
		}
	}

	public struct RaycastHit
	{
		public Collider collider { get; set; }

		public float distance { get; set; }

		public Vector3 point { get; set; }
	}
}
