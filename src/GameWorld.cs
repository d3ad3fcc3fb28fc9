using System.Collections.Generic;
using EFT.InventoryLogic;
using UnityEngine;

namespace EFT
{
	public class GameWorld
	{
		public readonly List<Player> RegisteredPlayers = new List<Player>();

		public readonly List<LootItem> LootItems = new List<LootItem>();

		public void RegisterPlayer(Player player)
		{
			this.RegisteredPlayers.Add(player);
		}

		public void RegisterLoot(LootItem lootItem)
		{
			this.LootItems.Add(lootItem);
		}

		public GStruct269<ItemAddress> ToItemAddress(GClass1284 descriptor)
		{
			return default;
		}

		public GClass2097 FindControllerById(string id)
		{
			return default;
		}

		public GStruct269<(Item, object)> FindItemWithWorldData(string itemId)
		{
			return default;
		}

		public static LootItem FindLootItem(string itemId, Vector3 position)
		{
			return default;
		}

		public StationaryWeapon FindStationaryWeapon(string id)
		{
			return default;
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
