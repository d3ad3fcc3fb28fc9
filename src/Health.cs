using System.Collections.Generic;
using System.Linq;
using EFT;
using EFT.HealthSystem;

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
		return this.Effects.TryGetValue(bodyPart, out effects) ? effects.OfType<T>().FirstOrDefault<T>() : default(T);
	}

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
