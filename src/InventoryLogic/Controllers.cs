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
	public static IEnumerable<Item> GetAllItemsFromCollection(IContainerCollection collection, object filter)
	{
		return ((CompoundItem)collection).Slots.SelectMany((Slot slot) => slot.Items).SelectMany((Item item) => new Item[] { item }.Concat((item is IContainerCollection) ? GClass2088.GetAllItemsFromCollection((IContainerCollection)item, filter) : new Item[0]));
	}
}

public class GClass2094
{
	private static readonly System.Random random = new System.Random();

	/// <summary>
	/// True when the parent holds the item, directly or through the items it holds.
	/// </summary>
	public static bool IsChildOf(Item item, Equipment parent)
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

	public bool CheckTransferOwners(Item item, ItemAddress to, out GClass2458 error)
	{
		IItemOwner owner = (to != null) ? to.GetOwnerOrNull() : null;
		error = (owner == null || owner == this) ? null : new GClass2530("Item " + item + " belongs to another owner");
		return error == null;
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
