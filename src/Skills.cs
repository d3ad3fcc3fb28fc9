/*
 * Models skills, each with an id and level; subclasses add a mastering group or a skill class.
 * SkillsClass keeps the list and raises OnSkillChanged from SetLevel. It derives weapon bonuses
 * from combat levels and finds the mastering for a template. It also holds progress counters for
 * skill actions and a fast-aim timer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EFT;
using EFT.InventoryLogic;

public class GClass1462
{
	public ESkillId Id { get; set; }

	public int Level { get; set; }
}

public class GClass1463 : GClass1462
{
	public MasteringGroup MasteringGroup { get; set; }
}

public class GClass1464 : GClass1462
{
	public ESkillClass Class { get; set; }
}

public class SkillsClass
{
	public float CarryingWeightRelativeModifier { get; set; } = 1f;

	public float MagDrillsInventoryCheckSpeed { get; set; }

	public SkillAction ProneAction = new SkillAction();

	public SkillAction EnduranceAction = new SkillAction();

	public SkillAction StaminaAction = new SkillAction();

	public SkillAction LowHPDuration = new SkillAction();

	public SkillAction StimulatorNegativeBuff = new SkillAction();

	public SkillAction OnlineAction = new SkillAction();

	public SkillAction Dehydration = new SkillAction();

	public SkillAction Exhaustion = new SkillAction();

	public SkillAction SearchAction = new SkillAction();

	public SkillAction MagazineCheckAction = new SkillAction();

	public SkillAction UniqueLoot = new SkillAction();

	public SkillTimer FastAimTimer = new SkillTimer();

	public readonly List<GClass1462> Skills = new List<GClass1462>();

	public event Action<GClass1462> OnSkillChanged;

	public void SetLevel(GClass1462 skill, int level)
	{
		skill.Level = level;
		// This fires on every call, even when the level is unchanged; the null check skips it when
		// nothing is subscribed.
		this.OnSkillChanged?.Invoke(skill);
	}

	/// <summary>
	/// Each level of the combat skill of the weapon's template adds 1% to the reload, swap and fix speeds, 0.5% to ergonomics,
	/// 0.2% to the aiming movement speed and 0.3% to recoil suppression; level 50 is the maximum.
	/// </summary>
	public SkillsClass.GClass1468 GetWeaponInfo(Weapon weapon)
	{
		// Sums the levels of every combat-class skill whose id matches the template's SkillId, so
		// duplicate entries add up and no match gives 0.
		int num = this.Skills.OfType<GClass1464>().Where((GClass1464 x) => x.Class == ESkillClass.Combat && x.Id == weapon.Template.SkillId).Sum((GClass1464 x) => x.Level);
		// With level 20, the reload, swap and fix speeds are 1.2, ergonomics 0.1, aim movement
		// 0.04 and recoil suppression 0.06. Nothing caps the values, so level 60 gives speeds of
		// 1.6; Maxed turns true at 50.
		return new SkillsClass.GClass1468
		{
			AimMovementSpeed = 0.002f * num,
			SwapSpeed = 1f + 0.01f * num,
			DeltaErgonomics = 0.005f * num,
			FixSpeed = 1f + 0.01f * num,
			RecoilSupression = 0.003f * num,
			ReloadSpeed = 1f + 0.01f * num,
			Maxed = num >= 50
		};
	}

	public GClass1463 GetMastering(string templateId)
	{
		// Returns the first match in list order when several groups contain the id, or null when
		// none does.
		return this.Skills.OfType<GClass1463>().FirstOrDefault((GClass1463 x) => x.MasteringGroup.Templates.Contains(templateId));
	}

	public class GClass1468
	{
		public float AimMovementSpeed;

		public float SwapSpeed = 1f;

		public float DeltaErgonomics;

		public float FixSpeed = 1f;

		public float RecoilSupression;

		public float ReloadSpeed = 1f;

		public bool Maxed;
	}
}

public class MasteringGroup
{
	public string[] Templates { get; set; }
}

/// <summary>
/// A skill action: progress is granted on completion, and Begin marks one as started.
/// </summary>
public class SkillAction
{
	public float Progress;

	public int Started;

	public void Begin()
	{
		this.Started++;
	}

	public void Complete(float value)
	{
		this.Progress += value;
	}
}

public class SkillTimer
{
	public float Target { get; set; }
}

namespace EFT
{
	public enum ESkillClass
	{
		Combat,
	}

	public enum ESkillId
	{
		BotReload,
		Pistol,
	}
}
