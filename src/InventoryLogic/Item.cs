/*
 * Models items as objects that can hold slots, each slot holding at most one item. An item's
 * Parent is its current ItemAddress, which Slot.Add sets and Slot.RemoveItem clears. Ownership is
 * found by walking up the tree: from the address to the container, to the container's parent item,
 * then to that item's address, until a step yields an owner or the chain ends. Components attach
 * themselves to an item's Components list when they are constructed.
 */
using System.Collections.Generic;
using System.Linq;

namespace EFT.InventoryLogic
{
	public class Item
	{
		/// <summary>
		/// Id, ShortName and TemplateId all start as the same id, so ToString shows the id until
		/// ShortName is changed.
		/// </summary>
		public Item(string id)
		{
			this.Id = id;
			this.ShortName = id;
			this.TemplateId = id;
		}

		public readonly List<GClass2093> Components = new List<GClass2093>();

		public ItemAddress Parent
		{
			get
			{
				return this.CurrentAddress;
			}
		}

		public ItemAddress CurrentAddress { get; set; }

		public string Id { get; set; }

		public string ShortName { get; set; }

		public string TemplateId { get; set; }

		public object UsePrefab { get; set; }

		public int AnimationVariantsNumber { get; set; } = 1;

		public float Weight { get; set; }

		public float Ergonomics { get; set; }

		/// <summary>
		/// An item held by an inventory controller asks that controller; a loose item may always act.
		/// </summary>
		public bool CheckAction(ItemAddress location)
		{
			// An item with no address has no owner, and so does an item whose owner is not a
			// GClass2100; either case allows the action.
			GClass2100 owner = (this.Parent != null) ? (this.Parent.GetOwnerOrNull() as GClass2100) : null;
			return owner == null || owner.CheckItemAction(this, location);
		}

		public T GetItemComponent<T>()
		{
			// Returns the first component of type T in the order the components were added, or
			// default(T) when there is none.
			return this.Components.OfType<T>().FirstOrDefault<T>();
		}

		public IEnumerable<T> GetItemComponentsInChildren<T>(bool onlyMerged)
		{
			return GClass2094.GetItemComponentsInChildren<T>(this, onlyMerged);
		}

		public override string ToString()
		{
			return this.ShortName;
		}
	}

	public class CompoundItem : Item, IContainerCollection
	{
		public CompoundItem(string id, params string[] slotIds) : base(id)
		{
			// Creates one Slot per id, in the order given. With duplicate ids, GetContainer finds
			// only the first of them.
			this.Slots = slotIds.Select((string slotId) => new Slot(slotId, this)).ToList<Slot>();
		}

		public readonly List<Slot> Slots;

		public IContainer GetContainer(string id)
		{
			return this.Slots.FirstOrDefault((Slot slot) => slot.ID == id);
		}
	}

	public class ItemAddress
	{
		public ItemAddress(IContainer container)
		{
			this.Container = container;
		}

		public IContainer Container { get; }

		/// <summary>
		/// The owner of the item that holds this container, found up the chain of parents.
		/// </summary>
		public virtual IItemOwner GetOwnerOrNull()
		{
			// When only base ItemAddress instances are on the chain, this returns null. An owner
			// can come only from an override of this method reached somewhere up the chain.
			Item parentItem = (this.Container != null) ? this.Container.ParentItem : null;
			if (parentItem == null || parentItem.Parent == null)
			{
				return null;
			}
			return parentItem.Parent.GetOwnerOrNull();
		}

		public override bool Equals(object obj)
		{
			ItemAddress address = obj as ItemAddress;
			// Two addresses are equal only if they have the same runtime type. They then compare
			// by container, or, when this address has no container, by owner.
			return address != null && address.GetType() == base.GetType() && (this.Container != null ? this.Container.Equals(address.Container) : this.GetOwnerOrNull() == address.GetOwnerOrNull());
		}

		public override int GetHashCode()
		{
			return (this.Container != null) ? this.Container.GetHashCode() : 0;
		}

		public override string ToString()
		{
			// For example, the slot "Magazine" on an item whose ShortName is "Rifle" prints
			// "Rifle/Magazine".
			return (this.Container != null) ? (this.Container.ParentItem + "/" + this.Container.ID) : "root";
		}
	}

	public class Slot : IContainer
	{
		public Slot(string id, Item parentItem)
		{
			this.ID = id;
			this.ParentItem = parentItem;
		}

		public string ID { get; }

		public Item ParentItem { get; }

		public Item ContainedItem { get; private set; }

		public bool Required { get; set; }

		public IEnumerable<Item> Items
		{
			get
			{
				if (this.ContainedItem != null)
				{
					yield return this.ContainedItem;
				}
			}
		}

		/// <summary>
		/// Puts the item here; it leaves the container it was in.
		/// </summary>
		public void Add(Item item)
		{
			// Only a Slot it came from is emptied. Whatever item this slot held before is
			// replaced.
			Slot from = (item.Parent != null) ? (item.Parent.Container as Slot) : null;
			if (from != null)
			{
				from.ContainedItem = null;
			}
			this.ContainedItem = item;
			item.CurrentAddress = new ItemAddress(this);
		}

		public void RemoveItem()
		{
			if (this.ContainedItem != null)
			{
				this.ContainedItem.CurrentAddress = null;
				this.ContainedItem = null;
			}
		}
	}

	public interface IContainer
	{
		string ID { get; }

		Item ParentItem { get; }

		IEnumerable<Item> Items { get; }
	}

	public interface IContainerCollection
	{
		IContainer GetContainer(string id);
	}

	public interface IItemOwner
	{
		string ID { get; }

		void RaiseInventoryCheckMagazine(GClass2026 magazine, float speed, bool status);
	}

	public class Equipment : CompoundItem
	{
		/// <summary>
		/// The slot ids are the EquipmentSlot names, and GetNames lists them in order of value, so
		/// Slots[(int)slot] is the slot with that name. For example, Holster is 2, so it gets
		/// Slots[2], the slot named "Holster".
		/// </summary>
		public Equipment(string id) : base(id, System.Enum.GetNames(typeof(EquipmentSlot)))
		{
		}

		public Slot GetSlot(EquipmentSlot slot)
		{
			return this.Slots[(int)slot];
		}
	}

	public enum EquipmentSlot
	{
		FirstPrimaryWeapon,
		SecondPrimaryWeapon,
		Holster,
		Scabbard,
		Backpack,
		Headwear,
		Compass
	}

	public enum EBoundItem
	{
	}
}
