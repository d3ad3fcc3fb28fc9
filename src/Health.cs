/*
 * A health controller that keeps per-part health and per-part effect lists in dictionaries. It
 * records wound relapses as pairs without changing health, and it lowers health on damage.
 * GClass1838 describes damage and has one shared static instance for fall damage.
 */
using System.Collections.Generic;
using System.Linq;
using EFT;
using EFT.HealthSystem;
using UnityEngine;

public class GClass1798 : IHealthController
{
	public readonly Dictionary<EBodyPart, float> Health = new Dictionary<EBodyPart, float>();

	public readonly Dictionary<EBodyPart, List<IEffect>> Effects = new Dictionary<EBodyPart, List<IEffect>>();

	public bool IsAlive { get; set; } = true;

	public float CarryingWeightRelativeModifier { get; set; } = 1f;

	public float CarryingWeightAbsoluteModifier { get; set; }

	public T FindActiveEffect<T>(EBodyPart bodyPart)
	{
		List<IEffect> effects;
		// A part with no list, or a list with no T in it, gives default(T), which is null for
		// reference types.
		return this.Effects.TryGetValue(bodyPart, out effects) ? effects.OfType<T>().FirstOrDefault<T>() : default(T);
	}

	public readonly List<(EBodyPart, float)> WoundRelapses = new List<(EBodyPart, float)>();

	public void DoWoundRelapse(float strength, EBodyPart bodyPart)
	{
		// The relapse is only recorded; Health is not touched.
		this.WoundRelapses.Add((bodyPart, strength));
	}

	/// <summary>
	/// Health of a part never goes below 0.
	/// </summary>
	public void ApplyDamage(EBodyPart bodyPart, float damage, GClass1838 damageInfo)
	{
		float health;
		// A part that was never set reads as 0. With no entry, 30 damage gives max(0, -30) = 0.
		this.Health.TryGetValue(bodyPart, out health);
		this.Health[bodyPart] = Mathf.Max(0f, health - damage);
	}
}

public class GClass1838
{
	public static GClass1838 FallDamage = new GClass1838
	{
		DamageType = EDamageType.Fall
	};

	public EDamageType DamageType;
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
		Fall,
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
