using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Comfort.Common;
using EFT;
using EFT.InventoryLogic;
using EFT.Interactive;
using EFT.HealthSystem;
using EFT.Animations;
using EFT.MovingPlatforms;
using EFT.UI;
using EFT.Ballistics;
using EFT.EnvironmentEffect;
using EFT.Game.Spawning;
using UnityEngine;

namespace UnityEngine
{
	public class AnimationCurve
	{
		public float Evaluate(float time)
		{
			return default;
		}
	}

	public class Animator
	{
	}

	public class AnimatorOverrideController : RuntimeAnimatorController
	{
		public RuntimeAnimatorController runtimeAnimatorController { get; set; }
	}

	public class AudioClip
	{
	}

	public class AudioSource
	{
		public bool mute { get; set; }
	}

	public class Camera
	{
	}

	public class Collider
	{
		public GameObject gameObject { get; set; }
	}

	public class Coroutine
	{
	}

	public class Debug
	{
		public static void Log(object m)
		{
		}

		public static void LogWarning(object m)
		{
		}

		public static void LogError(object m)
		{
		}

		public static void LogFormat(string f, params object[] a)
		{
		}

		public static void LogErrorFormat(string f, params object[] a)
		{
		}
	}

	public class GameObject
	{
		public Transform transform { get; set; }

		public int layer;

		public T AddComponent<T>()
		{
			return default;
		}

		public T GetComponent<T>()
		{
			return default;
		}
	}

	public struct LayerMask
	{
		public static int NameToLayer(string layerName)
		{
			return default;
		}
	}

	public class Mathf
	{
		public static float Clamp(float v, float min, float max)
		{
			return default;
		}

		public static float Clamp01(float v)
		{
			return default;
		}

		public static float Lerp(float a, float b, float t)
		{
			return default;
		}

		public static float Abs(float f)
		{
			return default;
		}

		public static bool Approximately(float a, float b)
		{
			return default;
		}

		public static float Max(float a, float b)
		{
			return default;
		}

		public static float Sqrt(float f)
		{
			return default;
		}

		public static float SmoothDamp(float current, float target, ref float currentVelocity, float smoothTime, float maxSpeed, float deltaTime)
		{
			return default;
		}
	}

	public class MonoBehaviour : Object
	{
		public GameObject gameObject { get; set; }

		public Transform transform { get; set; }
	}

	public class Object
	{
		public static void Destroy(Object obj)
		{
		}

		public static implicit operator bool(Object o)
		{
			return default;
		}
	}

	public struct Quaternion
	{
		public static Quaternion Euler(float x, float y, float z)
		{
			return default;
		}

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			return default;
		}
	}

	public struct RaycastHit
	{
		public Collider collider { get; set; }

		public float distance { get; set; }
	}

	public class Renderer
	{
		public bool enabled { get; set; }
	}

	public class RuntimeAnimatorController
	{
	}

	public class SerializeField : System.Attribute
	{
	}

	public class Time
	{
		public static float time { get; set; }

		public static float deltaTime { get; set; }

		public static float fixedDeltaTime { get; set; }
	}

	public class Transform
	{
		public Vector3 position { get; set; }

		public Vector3 localPosition { get; set; }

		public Vector3 up { get; set; }

		public Vector3 lossyScale { get; set; }
	}

	public struct Vector2
	{
		public Vector2(float x, float y)
		{
		}

		public float sqrMagnitude { get; set; }
	}

	public struct Vector3
	{
		public float x;

		public float y;

		public float z;

		public Vector3(float x, float y, float z)
		{
		}

		public static Vector3 forward { get; set; }

		public static Vector3 up { get; set; }

		public static float SignedAngle(Vector3 from, Vector3 to, Vector3 axis)
		{
			return default;
		}

		public static float Distance(Vector3 a, Vector3 b)
		{
			return default;
		}

		public static float Dot(Vector3 a, Vector3 b)
		{
			return default;
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return default;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return default;
		}

		public static Vector3 operator *(Vector3 a, float d)
		{
			return default;
		}

		public static Vector3 operator *(float d, Vector3 a)
		{
			return default;
		}
	}

	public class WaitForFixedUpdate
	{
	}
}

namespace UnityEngine.Animations
{
	public class NamespaceAnchor
	{
	}
}

namespace UnityEngine.Networking
{
	public struct NetworkHash128
	{
		public static NetworkHash128 Parse(string text)
		{
			return default;
		}
	}
}

namespace UnityEngine.UI
{
	public class Text
	{
	}
}

namespace UnityEngine.XR
{
	public class NamespaceAnchor
	{
	}
}
