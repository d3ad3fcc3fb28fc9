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
		public void SetSpeedParameters(float reload, float swap)
		{
		}

		public void SetWeaponLevel(int level)
		{
		}

		public float GetAnimatorParameter(int hash)
		{
			return default;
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

		public List<Transform> ScopeAimTransforms { get; set; }

		public void UpdateWeaponVariables()
		{
		}

		public Breath Breath { get; set; }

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
