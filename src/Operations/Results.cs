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

public class GClass2458
{
}

public class GClass2530 : GClass2458
{
	public GClass2530(string message)
	{
	}
}

public class GException4 : System.Exception
{
	public GException4(string message)
	{
	}
}

public struct GStruct265
{
	public GClass2164 Value;
}

public struct GStruct266<T>
{
	public static implicit operator GStruct266<T>(T value)
	{
		return default;
	}

	public static implicit operator GStruct266<T>(GClass2458 error)
	{
		return default;
	}

	public static implicit operator GStruct265(GStruct266<T> result)
	{
		return default;
	}
}

public struct GStruct267
{
}

public struct GStruct268<T>
{
	public bool Failed { get; set; }

	public GClass2458 Error { get; set; }

	public T Value { get; set; }

	public static implicit operator GStruct268<T>(T value)
	{
		return default;
	}

	public static implicit operator GStruct268<T>(GClass2458 error)
	{
		return default;
	}
}

public struct GStruct269<T>
{
	public bool Failed { get; set; }

	public GClass2458 Error { get; set; }

	public T Value { get; set; }

	public T OrElse(T fallback)
	{
		return default;
	}

	public static implicit operator GStruct269<T>(T value)
	{
		return default;
	}

	public static implicit operator GStruct269<T>(GClass2458 error)
	{
		return default;
	}
}
