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
		public void SetHeadRotation(Vector3 headRotation)
		{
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
