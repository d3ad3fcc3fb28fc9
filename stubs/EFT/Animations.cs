// Stand-in for the game's engine-side animation: the firearms animator and the procedural weapon animation.
using System.Collections.Generic;
using UnityEngine;

namespace EFT
{
	public class ObjectInHandsAnimator
	{
	}
}

namespace EFT.Animations
{
	public class FirearmsAnimator
	{
		public const int RELOAD_SPEED = 1;

		public const int SWAP_SPEED = 2;

		public const int WEAPON_LEVEL = 3;

		public readonly Dictionary<int, float> Parameters = new Dictionary<int, float>();

		public void SetSpeedParameters(float reload, float swap)
		{
			this.Parameters[FirearmsAnimator.RELOAD_SPEED] = reload;
			this.Parameters[FirearmsAnimator.SWAP_SPEED] = swap;
		}

		public void SetWeaponLevel(int level)
		{
			this.Parameters[FirearmsAnimator.WEAPON_LEVEL] = level;
		}

		public float GetAnimatorParameter(int hash)
		{
			this.Parameters.TryGetValue(hash, out float value);
			return value;
		}
	}

	public class ProceduralWeaponAnimation
	{
		public Vector3 HeadRotation;

		public void SetHeadRotation(Vector3 headRotation)
		{
			this.HeadRotation = headRotation;
		}

		public int Pose { get; set; }

		public List<Transform> ScopeAimTransforms { get; set; } = new List<Transform>();

		public void UpdateWeaponVariables()
		{
		}

		public bool IsAiming { get; set; }

		public Breath Breath { get; set; } = new Breath();

		public AimingMod CurrentAimingMod { get; set; }
	}

	public class AimingMod
	{
		public float GetCurrentSensitivity { get; set; }
	}

	public class Breath
	{
		public float HipPenalty { get; set; }
	}
}
