// Stand-in for the maker's shared library Comfort.Common: singletons, results and callbacks.
using System.Threading.Tasks;

namespace Comfort.Common
{
	public interface IResult
	{
		string Error { get; }

		bool Succeed { get; }

		bool Failed { get; }
	}

	public struct Result<T> : IResult
	{
		public Result(T value, string error)
		{
			this.Value = value;
			this.Error = error;
			this.ErrorCode = 0;
		}

		public T Value;

		public string Error;

		public int ErrorCode;

		string IResult.Error
		{
			get
			{
				return this.Error;
			}
		}

		public bool Succeed
		{
			get
			{
				return this.Error == null;
			}
		}

		public bool Failed
		{
			get
			{
				return this.Error != null;
			}
		}
	}

	public delegate void Callback(IResult result);

	public delegate void Callback<T>(Result<T> result);

	public static class CallbackExtensions
	{
		public static void Succeed(this Callback callback)
		{
			callback(new Result<object>(null, null));
		}

		public static void Fail(this Callback callback, string error)
		{
			callback(new Result<object>(null, error));
		}

		public static void Invoke<T>(this Callback<T> callback, T value)
		{
			callback(new Result<T>(value, null));
		}
	}

	public static class AsyncExtensions
	{
		public static void Fail(this TaskCompletionSource<IResult> source, string error, int code)
		{
			source.SetResult(new Result<object>(null, error)
			{
				ErrorCode = code
			});
		}
	}

	public class Singleton<T> where T : class
	{
		public static T Instance { get; set; }

		public static bool Instantiated
		{
			get
			{
				return Singleton<T>.Instance != null;
			}
		}
	}

	public class MonoBehaviourSingleton<T> where T : class
	{
		public static T Instance { get; set; }
	}
}
