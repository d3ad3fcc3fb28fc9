using System;
using System.Collections.Generic;
using System.Linq;
using EFT;
using EFT.InventoryLogic;

public class GClass1855
{
	public static IItemOwner GetOwner(ItemAddress address)
	{
		return address.GetOwnerOrNull();
	}
}

public class GClass2088
{
	/// <summary>
	/// Every item in the collection's slots and, depth first, in the items they hold, that the filter
	/// (if any) accepts.
	/// </summary>
	public static IEnumerable<Item> GetAllItemsFromCollection(IContainerCollection collection, Func<Item, bool> filter)
	{
		foreach (Item item in ((CompoundItem)collection).Slots.SelectMany((Slot slot) => slot.Items))
		{
			if (filter == null || filter(item))
			{
				yield return item;
			}
			IContainerCollection inner = item as IContainerCollection;
			if (inner != null)
			{
				foreach (Item child in GClass2088.GetAllItemsFromCollection(inner, filter))
				{
					yield return child;
				}
			}
		}
	}
}

public class GClass2094
{
	private static readonly System.Random random = new System.Random();

	/// <summary>
	/// True when the parent holds the item, directly or through the items it holds.
	/// </summary>
	public static bool IsChildOf(Item item, Item parent)
	{
		for (Item current = item; current != null && current.Parent != null && current.Parent.Container != null; current = current.Parent.Container.ParentItem)
		{
			if (current.Parent.Container.ParentItem == parent)
			{
				return true;
			}
		}
		return false;
	}

	public static int GetRandomAnimationVariant(Item item)
	{
		return GClass2094.random.Next(item.AnimationVariantsNumber);
	}

	/// <summary>
	/// The item's own components, then those of every item in its slots, depth first.
	/// </summary>
	public static IEnumerable<T> GetItemComponentsInChildren<T>(Item item, bool onlyMerged)
	{
		IEnumerable<T> components = item.Components.OfType<T>();
		CompoundItem compound = item as CompoundItem;
		if (compound == null)
		{
			return components;
		}
		return components.Concat(compound.Slots.SelectMany((Slot slot) => slot.Items).SelectMany((Item child) => GClass2094.GetItemComponentsInChildren<T>(child, onlyMerged)));
	}
}

public class GClass2097 : IItemOwner
{
	public GClass2097(string id)
	{
		this.ID = id;
	}

	public string ID { get; }

	public event Action<GClass2026, float, bool> OnCheckMagazine;

	public void RaiseInventoryCheckMagazine(GClass2026 magazine, float speed, bool status)
	{
		this.OnCheckMagazine?.Invoke(magazine, speed, status);
	}

	/// <summary>
	/// An item may go where it stays with this owner; another controller's inventory must not be blocked.
	/// </summary>
	public bool CheckTransferOwners(Item item, ItemAddress to, out GClass2458 error)
	{
		error = null;
		GClass2100 owner = (to != null) ? (to.GetOwnerOrNull() as GClass2100) : null;
		if (owner == null || owner == this || !owner.IsInventoryBlocked())
		{
			return true;
		}
		error = new GClass2530("Inventory " + owner.ID + " is blocked");
		return false;
	}
}

/// <summary>
/// The address of an item held directly by an inventory controller, such as its root item.
/// </summary>
public class GClass2104 : ItemAddress
{
	public GClass2104(GClass2100 controller) : base(null)
	{
		this.Controller = controller;
	}

	public readonly GClass2100 Controller;

	public override IItemOwner GetOwnerOrNull()
	{
		return this.Controller;
	}
}

public class GEventArgs17
{
	public GEventArgs17(Item item, CommandStatus status)
	{
		this.Item = item;
		this.Status = status;
	}

	public readonly Item Item;

	public readonly CommandStatus Status;
}

public interface Interface8
{
	void Proceed(bool immediate);

	void TryProceedForItem(Item item);
}

public class InventoryClass
{
	public InventoryClass(Equipment equipment, Item stash)
	{
		this.Equipment = equipment;
		this.Stash = stash;
	}

	public Equipment Equipment { get; }

	public FastAccess FastAccess { get; } = new FastAccess();

	public Item Stash { get; }
}

public class FastAccess
{
	public readonly Dictionary<EBoundItem, Item> BoundItems = new Dictionary<EBoundItem, Item>();

	public Item GetBoundItem(EBoundItem slot)
	{
		Item item;
		this.BoundItems.TryGetValue(slot, out item);
		return item;
	}
}
