using EFT;
using EFT.InventoryLogic;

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
	}
}
