using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using UnityEngine;

public class BindableState<T>
{
	public T Value { get; set; }
}

public class GAttribute10 : System.Attribute
{
	public GAttribute10(Type type)
	{
		this.Type = type;
	}

	public readonly Type Type;
}

public class GClass700<T>
{
	public static T GenerateDrop(List<GClass700<T>.GStruct38<float, T>> drops)
	{
		return default;
	}

	public static T GenerateDrop(List<GClass700<T>.GStruct38<float, T>> drops, float roll)
	{
		return default;
	}

	public struct GStruct38<T1, T2>
	{
		public GStruct38(T1 weight, T2 value)
		{
		}
	}
}

public class GClass720
{
	public static void HandleExceptions(Task task)
	{
	}
}

public class GClass730
{
	public float Value { get; set; }

	public void SetDirty()
	{
	}
}

/// <summary>
/// Disposables gathered to be disposed together, in the order they were added.
/// </summary>
public class GClass742
{
	public readonly List<IDisposable> Items = new List<IDisposable>();

	public void Dispose()
	{
		foreach (IDisposable item in this.Items)
		{
			item.Dispose();
		}
		this.Items.Clear();
	}
}

public class GClass744<T>
{
	public static Dictionary<T, TValue> GetDictWith<TValue>()
	{
		return new Dictionary<T, TValue>();
	}
}

public class GClass1247
{
	public static float PastTime { get; set; }
}

public class GClass2253
{
	public GClass2253(int seed)
	{
	}

	public float GetRandomFloat()
	{
		return default;
	}
}

public class GClass2541
{
}

public static class MathExtensions
{
	public static bool Positive(this float value)
	{
		return value > 0f;
	}

	public static bool IsAnyComponentInfinity(this Vector2 v)
	{
		return float.IsInfinity(v.x) || float.IsInfinity(v.y);
	}

	public static bool IsAnyComponentNaN(this Vector2 v)
	{
		return float.IsNaN(v.x) || float.IsNaN(v.y);
	}
}
