/*
 * Holds empty classes and structs, delegates that take nothing or a Player, a Dispose method that
 * does nothing, and GStruct236, which pairs an id with a parent id.
 */
using EFT;

public class BotGroupClass
{
}

public class GClass459
{
}

public class GClass507
{
}

public class GClass510
{
}

public class GClass1503
{
}

public class GClass1752
{
	public void Dispose()
	{
	}
}

public delegate void GDelegate27();

public delegate void GDelegate34(Player player);

public delegate void GDelegate35(Player player);

public struct GStruct50
{
}

public struct GStruct236
{
	public string ParentId;

	public string Id;
}

namespace EFT
{
	public class GenericEventTranslator
	{
	}

	public class PlayerLogger
	{
	}
}
