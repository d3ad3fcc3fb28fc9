using System.Linq;
using System.Collections.Generic;
using EFT.InventoryLogic;

public class BulletClass : Item
{
	public BulletClass(string id) : base(id)
	{
	}

	public float MalfMisfireChance { get; set; }

	public float MalfFeedChance { get; set; }
}

public class GClass2007
{
	public GClass2007(Slot slot)
	{
	}

	public GClass2007.SightType Type { get; set; }

	public enum SightType
	{
		Holo,
	}
}

namespace EFT.InventoryLogic
{
	public class MalfState
	{
		public bool SlideOnOverheatReached { get; set; }

		public bool IsKnownMalfunction(string profileId)
		{
			return default;
		}
	}

	public class WeaponTemplate
	{
		public float AimSensitivity { get; set; }
	}

	public class Weapon : CompoundItem
	{
		public Weapon(string id, params string[] slotIds) : base(id, slotIds)
		{
		}

		public bool AllowFeed { get; set; }

		public bool AllowMisfire { get; set; }

		public bool AllowJam { get; set; }

		public bool AllowSlide { get; set; }

		public bool AllowMalfunction { get; set; }

		public MalfState MalfState { get; set; }

		public BindableState<int> AimIndex { get; set; }

		public float ErgonomicsTotal { get; set; }

		public float TotalShotgunDispersion { get; set; }

		public float SpeedFactor { get; set; }

		public float GetSingleItemTotalWeight()
		{
			return default;
		}

		public float GetTotalCenterOfImpact(bool removeBaseDispersion)
		{
			return default;
		}

		public IEnumerable<Slot> AllSlots { get; set; }

		public WeaponTemplate Template { get; set; }

		public bool IsMultiBarrel { get; set; }

		public GClass2026 GetCurrentMagazine()
		{
			return this.Slots.Select((Slot slot) => slot.ContainedItem).OfType<GClass2026>().FirstOrDefault<GClass2026>();
		}

		public enum EMalfunctionSource
		{
			Durability,
			Ammo,
			Magazine,
			Overheat,
		}

		public enum EMalfunctionState
		{
			None,
			Misfire,
			Jam,
			HardSlide,
			SoftSlide,
			Feed,
		}
	}
}
