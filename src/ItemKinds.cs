/*
 * Six Item subclasses that only pass their id to Item. They differ from one another only by type,
 * which other code uses as a parameter type.
 */
using EFT.InventoryLogic;

public class GClass1989 : Item
{
	public GClass1989(string id) : base(id)
	{
	}
}

public class GClass2036 : Item
{
	public GClass2036(string id) : base(id)
	{
	}
}

public class GClass2059 : Item
{
	public GClass2059(string id) : base(id)
	{
	}
}

public class GClass2067 : Item
{
	public GClass2067(string id) : base(id)
	{
	}
}

public class GClass2074 : Item
{
	public GClass2074(string id) : base(id)
	{
	}
}

public class GClass2079 : Item
{
	public GClass2079(string id) : base(id)
	{
	}
}
