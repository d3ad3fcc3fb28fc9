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

public class GClass1798
{
	public void DoWoundRelapse(float strength, EBodyPart bodyPart)
	{
	}

	public void ApplyDamage(EBodyPart bodyPart, float damage, GClass1838 damageInfo)
	{
	}
}

public class GClass1838
{
	public static GClass1838 FallDamage;
}

namespace EFT
{
	public enum BodyPartType
	{
	}

	public class DamageInfo
	{
	}

	public enum EBodyPart
	{
		Common,
		LeftLeg,
		RightLeg,
	}

	public enum EDamageType
	{
	}
}

namespace EFT.HealthSystem
{
	public interface IEffect
	{
	}

	public interface IHealthController
	{
		bool IsAlive { get; }

		float CarryingWeightRelativeModifier { get; }

		float CarryingWeightAbsoluteModifier { get; }

		T FindActiveEffect<T>(EBodyPart bodyPart);
	}
}
