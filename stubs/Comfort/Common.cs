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

namespace Comfort.Common
{
	public static class AsyncExtensions
	{
		public static void Fail(this TaskCompletionSource<IResult> source, string error, int code)
		{
		}
	}

	public delegate void Callback(IResult result);

	public delegate void Callback<T>(Result<T> result);

	public static class CallbackExtensions
	{
		public static void Succeed(this Callback callback)
		{
		}

		public static void Fail(this Callback callback, string error)
		{
		}

		public static void Invoke<T>(this Callback<T> callback, T value)
		{
		}
	}

	public interface IResult
	{
	}

	public class MonoBehaviourSingleton<T>
	{
		public static T Instance { get; set; }
	}

	public struct Result<T>
	{
		public T Value;

		public string Error;

		public Result(T value, string error)
		{
		}
	}

	public class Singleton<T>
	{
		public static T Instance { get; set; }

		public static bool Instantiated { get; set; }
	}
}
