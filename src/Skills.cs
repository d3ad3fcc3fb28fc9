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

public class GClass1462
{
	public ESkillId Id { get; set; }
}

public class GClass1463 : GClass1462
{
	public MasteringGroup MasteringGroup { get; set; }

	public int Level { get; set; }
}

public class GClass1464 : GClass1462
{
	public ESkillClass Class { get; set; }
}

public class SkillsClass
{
	public float CarryingWeightRelativeModifier { get; set; }

	public float MagDrillsInventoryCheckSpeed { get; set; }

	public SkillAction ProneAction;

	public SkillAction EnduranceAction;

	public SkillAction StaminaAction;

	public SkillAction LowHPDuration;

	public SkillAction StimulatorNegativeBuff;

	public SkillAction OnlineAction;

	public SkillAction Dehydration;

	public SkillAction Exhaustion;

	public SkillAction SearchAction;

	public SkillAction MagazineCheckAction;

	public SkillAction UniqueLoot;

	public SkillTimer FastAimTimer;

	public SkillsClass.GClass1468 GetWeaponInfo(Weapon weapon)
	{
		return default;
	}

	public GClass1463 GetMastering(string templateId)
	{
		return default;
	}

	public class GClass1468
	{
		public float AimMovementSpeed;

		public float SwapSpeed;

		public float DeltaErgonomics;

		public float FixSpeed;

		public float RecoilSupression;

		public float ReloadSpeed;

		public bool Maxed;
	}
}

public class MasteringGroup
{
	public string[] Templates { get; set; }
}

public class SkillAction
{
	public void Begin()
	{
	}

	public void Complete(float value)
	{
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
	}
}
