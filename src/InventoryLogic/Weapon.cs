/*
 * Describes weapons and their parts: bullets with misfire and feed chances, a sight descriptor
 * built from a slot, malfunction state shared per weapon, and a template holding base values.
 * Weapon adds durability, malfunction permissions and totals for weight, ergonomics and
 * dispersion. The weight and ergonomics totals sum the weapon's own value with those of the items
 * that GClass2088.GetAllItemsFromCollection yields for it. The magazine is looked up only in the
 * weapon's own slots.
 */
using System.Linq;
using System.Collections.Generic;
using EFT;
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
		this.Slot = slot;
		// The slot must hold an item, since ContainedItem is read here without a null check.
		SightComponent sight = slot.ContainedItem.GetItemComponent<SightComponent>();
		this.Type = (sight != null) ? sight.SightType : GClass2007.SightType.Optic;
	}

	public readonly Slot Slot;

	public GClass2007.SightType Type { get; set; }

	public enum SightType
	{
		Holo,
		Optic,
	}
}

namespace EFT.InventoryLogic
{
	public class MalfState
	{
		public bool SlideOnOverheatReached { get; set; }

		public readonly List<string> PlayersWhoKnowMalfunction = new List<string>();

		/// <summary>
		/// The test is whether the profile id is in the list; the same id being listed more than
		/// once does not change the result.
		/// </summary>
		public bool IsKnownMalfunction(string profileId)
		{
			return this.PlayersWhoKnowMalfunction.Contains(profileId);
		}
	}

	public class WeaponTemplate
	{
		public float AimSensitivity { get; set; }

		public ESkillId SkillId { get; set; }

		/// <summary>
		/// The chance at 0 durability; it falls in a line to 0 at full durability.
		/// </summary>
		public float BaseMalfunctionChance { get; set; }

		/// <summary>
		/// The chance at overheat 100, in a line from 0 at no overheat.
		/// </summary>
		public float OverheatMalfunctionChance { get; set; }

		public float CenterOfImpact { get; set; }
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

		public MalfState MalfState { get; set; } = new MalfState();

		public BindableState<int> AimIndex { get; set; } = new BindableState<int>();

		public float Durability { get; set; } = 100f;

		public float MaxDurability { get; set; } = 100f;

		/// <summary>
		/// The weapon's own value and those of the mods in its slots, nested ones too.
		/// </summary>
		public float ErgonomicsTotal
		{
			get
			{
				return this.Ergonomics + GClass2088.GetAllItemsFromCollection(this, null).Sum((Item item) => item.Ergonomics);
			}
		}

		public float TotalShotgunDispersion { get; set; }

		public float SpeedFactor { get; set; } = 1f;

		/// <summary>
		/// Dispersion added by the mods, on top of the template's.
		/// </summary>
		public float CenterOfImpactDelta { get; set; }

		public float GetSingleItemTotalWeight()
		{
			return this.Weight + GClass2088.GetAllItemsFromCollection(this, null).Sum((Item item) => item.Weight);
		}

		public float GetTotalCenterOfImpact(bool removeBaseDispersion)
		{
			// For example, with a template CenterOfImpact of 2 and a delta of 0.5, this returns
			// 2.5, or 0.5 when removeBaseDispersion is set.
			return (removeBaseDispersion ? 0f : this.Template.CenterOfImpact) + this.CenterOfImpactDelta;
		}

		public IEnumerable<Slot> AllSlots
		{
			get
			{
				// Lists the weapon's own slots first, followed by the slots of every item in the
				// collection that has slots of its own.
				return this.Slots.Concat(GClass2088.GetAllItemsFromCollection(this, null).OfType<CompoundItem>().SelectMany((CompoundItem item) => item.Slots));
			}
		}

		public WeaponTemplate Template { get; set; } = new WeaponTemplate();

		public bool IsMultiBarrel { get; set; }

		public int ChambersCount { get; set; } = 1;

		public GClass2026 GetCurrentMagazine()
		{
			// Checks the slots in list order and returns the first contained item that is a
			// GClass2026, or null. Nested mods are not searched.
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
