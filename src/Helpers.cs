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
	private static readonly System.Random random_0 = new System.Random();

	/// <summary>
	/// Picks with a random roll over the sum of the weights.
	/// </summary>
	public static T GenerateDrop(List<GClass700<T>.GStruct38<float, T>> drops)
	{
		float totalWeight = 0f;
		foreach (GClass700<T>.GStruct38<float, T> drop in drops)
		{
			totalWeight += drop.Weight;
		}
		return GClass700<T>.GenerateDrop(drops, (float)GClass700<T>.random_0.NextDouble() * totalWeight);
	}

	/// <summary>
	/// The roll is in weight units: the first drop whose running sum of weights passes it wins, and a roll past the sum gives the last.
	/// </summary>
	public static T GenerateDrop(List<GClass700<T>.GStruct38<float, T>> drops, float roll)
	{
		float weightSum = 0f;
		foreach (GClass700<T>.GStruct38<float, T> drop in drops)
		{
			weightSum += drop.Weight;
			if (roll < weightSum)
			{
				return drop.Value;
			}
		}
		return drops[drops.Count - 1].Value;
	}

	public struct GStruct38<T1, T2>
	{
		public GStruct38(T1 weight, T2 value)
		{
			this.Weight = weight;
			this.Value = value;
		}

		public readonly T1 Weight;

		public readonly T2 Value;
	}
}

public class GClass720
{
	/// <summary>
	/// A faulted task has its exception logged, now or when it ends.
	/// </summary>
	public static void HandleExceptions(Task task)
	{
		task.ContinueWith(delegate(Task t)
		{
			Debug.LogError(t.Exception);
		}, TaskContinuationOptions.OnlyOnFaulted | TaskContinuationOptions.ExecuteSynchronously);
	}
}

/// <summary>
/// A value computed on first read and again on the first read after SetDirty.
/// </summary>
public class GClass730
{
	public GClass730(Func<float> getter)
	{
		this.func_0 = getter;
	}

	private readonly Func<float> func_0;

	private bool bool_0 = true;

	private float float_0;

	public float Value
	{
		get
		{
			if (this.bool_0)
			{
				this.float_0 = this.func_0();
				this.bool_0 = false;
			}
			return this.float_0;
		}
	}

	public void SetDirty()
	{
		this.bool_0 = true;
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
	public static float PastTime
	{
		get
		{
			return Time.time;
		}
	}
}

public class GClass2253
{
	public GClass2253(int seed)
	{
		this.random_0 = new System.Random(seed);
	}

	private readonly System.Random random_0;

	/// <summary>
	/// A roll from 0 to 1.
	/// </summary>
	public float GetRandomFloat()
	{
		return (float)this.random_0.NextDouble();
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
