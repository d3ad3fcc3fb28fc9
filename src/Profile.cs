/*
 * Holds a player's profile and a loot tracker. The id, nickname and inventory are fixed at
 * construction, while quest items, skills, notes and magazine counts follow. The tracker records
 * each grabbed item.
 */
using System;
using System.Collections.Generic;
using EFT.InventoryLogic;

public class StatisticsManager
{
	public readonly List<Item> GrabbedLoot = new List<Item>();

	public TimeSpan CurrentSessionLength { get; set; }

	public void OnGrabLoot(Item item)
	{
		// Duplicates are kept, so an item grabbed twice is listed twice.
		this.GrabbedLoot.Add(item);
	}
}

namespace EFT
{
	public class Profile
	{
		public Profile(string id, string nickname, InventoryClass inventory)
		{
			this.Id = id;
			// Only the nickname is set here; the entry point and group id stay null.
			this.Info = new ProfileInfo
			{
				Nickname = nickname
			};
			this.Inventory = inventory;
		}

		public string Id { get; }

		public ProfileInfo Info { get; }

		public InventoryClass Inventory { get; }

		public Item QuestStashItem { get; set; }

		public Item QuestRaidItem { get; set; }

		public SkillsClass Skills { get; } = new SkillsClass();

		public List<string> Notes { get; } = new List<string>();

		public Dictionary<string, int> CheckedMagazines { get; } = new Dictionary<string, int>();
	}

	public class ProfileInfo
	{
		public string EntryPoint { get; set; }

		public string GroupId { get; set; }

		public string Nickname { get; set; }
	}
}
