using System.Collections.Generic;
using System.Linq;
using Comfort.Common;
using EFT.InventoryLogic;
using UnityEngine;

namespace EFT
{
	public class GameWorld
	{
		public readonly List<Player> RegisteredPlayers = new List<Player>();

		public readonly List<LootItem> LootItems = new List<LootItem>();

		public readonly List<StationaryWeapon> StationaryWeapons = new List<StationaryWeapon>();

		public void RegisterPlayer(Player player)
		{
			this.RegisteredPlayers.Add(player);
		}

		public void RegisterLoot(LootItem lootItem)
		{
			this.LootItems.Add(lootItem);
		}

		public void RegisterStationaryWeapon(StationaryWeapon weapon)
		{
			this.StationaryWeapons.Add(weapon);
		}

		/// <summary>
		/// The container with the descriptor's id in the item with its parent id or, when no item has
		/// that id, in the equipment of the controller with it.
		/// </summary>
		public GStruct269<ItemAddress> ToItemAddress(GClass1284 descriptor)
		{
			IContainerCollection collection;
			GStruct269<(Item, object)> parent = this.FindItemWithWorldData(descriptor.ParentId);
			if (parent.Failed)
			{
				GClass2100 controller = this.FindControllerById(descriptor.ParentId) as GClass2100;
				if (controller == null)
				{
					return new Player.GClass2470(descriptor.ParentId);
				}
				collection = controller.Inventory.Equipment;
			}
			else
			{
				collection = parent.Value.Item1 as IContainerCollection;
			}
			IContainer container = (collection != null) ? collection.GetContainer(descriptor.ContainerId) : null;
			if (container == null)
			{
				return new GClass2530("Cannot find container " + descriptor.ContainerId + " in " + descriptor.ParentId);
			}
			return new ItemAddress(container);
		}

		public GClass2097 FindControllerById(string id)
		{
			return this.RegisteredPlayers.Select((Player player) => player.GClass2100_0).FirstOrDefault((GClass2100 controller) => controller.ID == id);
		}

		/// <summary>
		/// Looks through the equipment and stash of every registered player, then the loot; the world
		/// data is the controller or the loot item that holds the item.
		/// </summary>
		public GStruct269<(Item, object)> FindItemWithWorldData(string itemId)
		{
			foreach (Player player in this.RegisteredPlayers)
			{
				InventoryClass inventory = player.GClass2100_0.Inventory;
				Item item = GameWorld.FindInItem(inventory.Equipment, itemId) ?? GameWorld.FindInItem(inventory.Stash, itemId);
				if (item != null)
				{
					return (item, player.GClass2100_0);
				}
			}
			foreach (LootItem lootItem in this.LootItems)
			{
				Item item = GameWorld.FindInItem(lootItem.Item, itemId);
				if (item != null)
				{
					return (item, lootItem);
				}
			}
			return new GClass2530("Cannot find item with id: " + itemId);
		}

		private static Item FindInItem(Item item, string itemId)
		{
			if (item == null || item.Id == itemId)
			{
				return item;
			}
			CompoundItem compound = item as CompoundItem;
			return (compound != null) ? compound.Slots.Select((Slot slot) => GameWorld.FindInItem(slot.ContainedItem, itemId)).FirstOrDefault((Item found) => found != null) : null;
		}

		/// <summary>
		/// The loot item holding the item with this id; of several, the nearest to the position.
		/// </summary>
		public static LootItem FindLootItem(string itemId, Vector3 position)
		{
			return Singleton<GameWorld>.Instance.LootItems.Where((LootItem lootItem) => lootItem.Item.Id == itemId).OrderBy((LootItem lootItem) => Vector3.Distance(lootItem.transform.position, position)).FirstOrDefault<LootItem>();
		}

		public StationaryWeapon FindStationaryWeapon(string id)
		{
			return this.StationaryWeapons.FirstOrDefault((StationaryWeapon weapon) => weapon.Item.Id == id);
		}

		public void UnregisterPlayer(Player player)
		{
			this.RegisteredPlayers.Remove(player);
		}

		public SpeakerManager SpeakerManager { get; set; }
	}

	/// <summary>
	/// An item lying in the world.
	/// </summary>
	public class LootItem : MonoBehaviour
	{
		public Item Item { get; set; }
	}

	public class StationaryWeapon
	{
		public Item Item { get; set; }
	}

	public class LevelSettings
	{
		public Vector3 NorthVector { get; set; }
	}

	public class SpeakerManager
	{
		public readonly List<Player> Group = new List<Player>();

		public void RemoveFromGroup(Player player)
		{
			this.Group.Remove(player);
		}
	}
}
