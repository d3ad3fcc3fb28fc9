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

public class GClass1855
{
	public static IItemOwner GetOwner(ItemAddress address)
	{
		return default;
	}
}

public class GClass2088
{
	public static IEnumerable<Item> GetAllItemsFromCollection(IContainerCollection collection, object filter)
	{
		return default;
	}
}

public class GClass2094
{
	public static bool IsChildOf(Item item, Equipment parent)
	{
		return default;
	}

	public static int GetRandomAnimationVariant(Item item)
	{
		return default;
	}

	public static IEnumerable<T> GetItemComponentsInChildren<T>(Item item, bool onlyMerged)
	{
		return default;
	}
}

public class GClass2097
{
	public bool CheckTransferOwners(Item item, ItemAddress to, out GClass2458 error)
	{
		error = null;
		return default;
	}
}

public class GClass2104 : ItemAddress
{
	public GClass2104(GClass2100 controller)
	{
	}
}

public class GClass2112
{
	public static bool CanFold(Item item, out FoldableComponent foldable)
	{
		foldable = null;
		return default;
	}

	public static GStruct268<GClass2120> Discard(Item item, GClass2100 controller, bool simulate, bool ignoreRestrictions)
	{
		return default;
	}
}

public class GEventArgs17
{
	public GEventArgs17(Item item, CommandStatus status)
	{
	}
}

public interface Interface8
{
	void Proceed(bool immediate);

	void TryProceedForItem(Item item);
}

public class InventoryClass
{
	public Equipment Equipment { get; set; }

	public FastAccess FastAccess { get; set; }

	public Item Stash { get; set; }
}

public class FastAccess
{
	public Item GetBoundItem(EBoundItem slot)
	{
		return default;
	}
}
