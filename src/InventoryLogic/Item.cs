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

namespace EFT.InventoryLogic
{
	public enum EBoundItem
	{
	}

	public class Equipment
	{
		public Slot GetSlot(EquipmentSlot slot)
		{
			return default;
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
		Compass,
	}

	public interface IContainer
	{
	}

	public interface IContainerCollection
	{
		IContainer GetContainer(string id);
	}

	public interface IItemOwner
	{
		void RaiseInventoryCheckMagazine(GClass2026 magazine, float speed, bool status);
	}

	public class Item
	{
		public ItemAddress Parent { get; set; }

		public ItemAddress CurrentAddress { get; set; }

		public string Id { get; set; }

		public string ShortName { get; set; }

		public string TemplateId { get; set; }

		public object UsePrefab { get; set; }

		public bool CheckAction(ItemAddress location)
		{
			return default;
		}

		public T GetItemComponent<T>()
		{
			return default;
		}

		public IEnumerable<T> GetItemComponentsInChildren<T>(bool onlyMerged)
		{
			return default;
		}
	}

	public class ItemAddress
	{
		public IContainer Container { get; set; }

		public IItemOwner GetOwnerOrNull()
		{
			return default;
		}
	}

	public class Slot
	{
		public Item ContainedItem { get; set; }

		public bool Required { get; set; }
	}
}
