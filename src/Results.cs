/// <summary>
/// The base of the inventory errors; each kind tells its text through ToString.
/// </summary>
public class GClass2458
{
}

/// <summary>
/// An error that carries its text as given; ToString returns that text unchanged, null included.
/// </summary>
public class GClass2530 : GClass2458
{
	public GClass2530(string message)
	{
		this.Message = message;
	}

	public readonly string Message;

	public override string ToString()
	{
		return this.Message;
	}
}

public class GException4 : System.Exception
{
	public GException4(string message) : base(message)
	{
	}
}

/// <summary>
/// An operation, or the error that stands in its place.
/// </summary>
public struct GStruct265
{
	public GClass2164 Value;

	public GClass2458 Error;

	/// <summary>
	/// The result fails exactly when Error is set; Value is not checked, so a null Value with no
	/// error counts as success.
	/// </summary>
	public bool Failed
	{
		get
		{
			return this.Error != null;
		}
	}
}

public struct GStruct266<T> where T : GClass2164
{
	public T Value;

	public GClass2458 Error;

	public bool Failed
	{
		get
		{
			return this.Error != null;
		}
	}

	/// <summary>
	/// Each conversion fills one field and leaves the other at default, so a method returning
	/// GStruct266&lt;T&gt; can return either a T or an error directly.
	/// </summary>
	public static implicit operator GStruct266<T>(T value)
	{
		return new GStruct266<T>
		{
			Value = value
		};
	}

	public static implicit operator GStruct266<T>(GClass2458 error)
	{
		return new GStruct266<T>
		{
			Error = error
		};
	}

	/// <summary>
	/// Widens the result to the non-generic form, copying Value as GClass2164 together with Error.
	/// </summary>
	public static implicit operator GStruct265(GStruct266<T> result)
	{
		return new GStruct265
		{
			Value = result.Value,
			Error = result.Error
		};
	}
}

public struct GStruct267
{
	public GClass2164 Value;

	public GClass2458 Error;

	public bool Failed
	{
		get
		{
			return this.Error != null;
		}
	}

	public static implicit operator GStruct267(GClass2164 value)
	{
		return new GStruct267
		{
			Value = value
		};
	}

	public static implicit operator GStruct267(GClass2458 error)
	{
		return new GStruct267
		{
			Error = error
		};
	}
}

public struct GStruct268<T>
{
	/// <summary>
	/// The setters are private, so outside the struct a value comes only from the two conversions
	/// below or from default.
	/// </summary>
	public T Value { get; private set; }

	public GClass2458 Error { get; private set; }

	public bool Failed
	{
		get
		{
			return this.Error != null;
		}
	}

	public static implicit operator GStruct268<T>(T value)
	{
		return new GStruct268<T>
		{
			Value = value
		};
	}

	public static implicit operator GStruct268<T>(GClass2458 error)
	{
		return new GStruct268<T>
		{
			Error = error
		};
	}
}

public struct GStruct269<T>
{
	public T Value { get; private set; }

	public GClass2458 Error { get; private set; }

	public bool Failed
	{
		get
		{
			return this.Error != null;
		}
	}

	/// <summary>
	/// Gives fallback when Error is set and Value otherwise, even if Value is default. For example,
	/// a failed GStruct269&lt;int&gt; with OrElse(5) returns 5.
	/// </summary>
	public T OrElse(T fallback)
	{
		return this.Failed ? fallback : this.Value;
	}

	public static implicit operator GStruct269<T>(T value)
	{
		return new GStruct269<T>
		{
			Value = value
		};
	}

	public static implicit operator GStruct269<T>(GClass2458 error)
	{
		return new GStruct269<T>
		{
			Error = error
		};
	}
}
