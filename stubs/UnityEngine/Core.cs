// Stand-in for the Unity engine's objects, components, time, coroutines and log: the host's part drives them.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public bool destroyed;

		public static void Destroy(Object obj)
		{
			// The object is marked destroyed at once, unlike Unity, which destroys after the
			// current update. Destroying a GameObject here also leaves its components alive,
			// whereas Unity destroys them with it.
			obj.destroyed = true;
			Component component = obj as Component;
			if (component != null && component.gameObject != null)
			{
				component.gameObject.components.Remove(component);
			}
		}

		public static implicit operator bool(Object o)
		{
			return o != null && !o.destroyed;
		}
	}

	public class GameObject : Object
	{
		public readonly List<Component> components = new List<Component>();

		public Transform transform { get; } = new Transform();

		public int layer;

		public T AddComponent<T>() where T : Component
		{
			// Unlike Unity, no Awake or OnEnable is called on the new component.
			T component = Activator.CreateInstance<T>();
			component.gameObject = this;
			this.components.Add(component);
			return component;
		}

		public T GetComponent<T>()
		{
			foreach (Component component in this.components)
			{
				if (component is T found)
				{
					return found;
				}
			}
			return default(T);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; set; }

		public Transform transform
		{
			get
			{
				return this.gameObject.transform;
			}
		}
	}

	public class MonoBehaviour : Component
	{
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine coroutine = new Coroutine(routine, this);
			if (routine.MoveNext())
			{
				Time.coroutines.Add(coroutine);
			}
			return coroutine;
		}
	}

	public class Coroutine
	{
		public Coroutine(IEnumerator routine, MonoBehaviour owner)
		{
			this.routine = routine;
			this.owner = owner;
		}

		public readonly IEnumerator routine;

		public readonly MonoBehaviour owner;
	}

	public class WaitForFixedUpdate
	{
	}

	public class WaitForSeconds
	{
		public WaitForSeconds(float seconds)
		{
			this.until = Time.time + seconds;
		}

		public readonly float until;
	}

	public static class Time
	{
		public static float time { get; set; }

		public static float deltaTime { get; set; }

		public static float fixedDeltaTime { get; set; } = 0.02f;

		public static readonly List<Coroutine> coroutines = new List<Coroutine>();

		/// <summary>
		/// One frame of the host: time moves on and each running coroutine of a live owner steps once,
		/// unless it waits for a time still to come.
		/// </summary>
		public static void Advance(float seconds)
		{
			Time.deltaTime = seconds;
			Time.time += seconds;
			foreach (Coroutine coroutine in Time.coroutines.ToArray())
			{
				WaitForSeconds wait = coroutine.routine.Current as WaitForSeconds;
				if (wait != null && Time.time < wait.until)
				{
					continue;
				}
				if (!coroutine.owner || !coroutine.routine.MoveNext())
				{
					Time.coroutines.Remove(coroutine);
				}
			}
		}
	}

	public static class Debug
	{
		public static void Log(object m)
		{
			Console.WriteLine(m);
		}

		public static void LogWarning(object m)
		{
			Console.WriteLine("Warning: " + m);
		}

		public static void LogError(object m)
		{
			Console.WriteLine("Error: " + m);
		}

		public static void LogFormat(string f, params object[] a)
		{
			Debug.Log(string.Format(f, a));
		}

		public static void LogErrorFormat(string f, params object[] a)
		{
			Debug.LogError(string.Format(f, a));
		}
	}

	public class SerializeField : Attribute
	{
	}

	public class Transform
	{
		public Transform parent { get; set; }

		/// <summary>
		/// The world position: the parent's world position plus the local position.
		/// </summary>
		public Vector3 position
		{
			get
			{
				// This only adds the local position to the parent's world position, ignoring
				// parent rotation and scale, which Unity applies.
				return (this.parent != null) ? (this.parent.position + this.localPosition) : this.localPosition;
			}
			set
			{
				this.localPosition = (this.parent != null) ? (value - this.parent.position) : value;
			}
		}

		public Vector3 localPosition { get; set; }

		public Quaternion rotation { get; set; } = Quaternion.identity;

		public Vector3 lossyScale { get; set; } = new Vector3(1f, 1f, 1f);

		public Vector3 up
		{
			get
			{
				return this.rotation * Vector3.up;
			}
		}
	}

	public class Renderer : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class AudioClip
	{
	}

	public class AudioSource : Component
	{
		public bool mute { get; set; }
	}

	public class Camera : Component
	{
	}

	public class Animator : Component
	{
	}

	public class RuntimeAnimatorController
	{
	}

	public class AnimatorOverrideController : RuntimeAnimatorController
	{
		public RuntimeAnimatorController runtimeAnimatorController { get; set; }
	}
}

namespace UnityEngine.Animations
{
	public class NamespaceAnchor
	{
	}
}

namespace UnityEngine.XR
{
	public class NamespaceAnchor
	{
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
	}
}

namespace UnityEngine.Networking
{
	public struct NetworkHash128
	{
		public ulong high;

		public ulong low;

		/// <summary>
		/// Reads up to 32 hex digits, the last 16 into the low half.
		/// </summary>
		public static NetworkHash128 Parse(string text)
		{
			string hex = text.PadLeft(32, '0');
			return new NetworkHash128
			{
				high = Convert.ToUInt64(hex.Substring(0, 16), 16),
				low = Convert.ToUInt64(hex.Substring(16, 16), 16)
			};
		}
	}
}
