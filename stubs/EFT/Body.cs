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

public class GClass1392
{
	public void SetAiming(bool isAiming)
	{
	}

	public GameObject[] MuzzleTransforms()
	{
		return default;
	}
}

namespace EFT
{
	public class BeaconPlacer
	{
	}

	public class BifacialTransform
	{
		public Transform Original { get; set; }
	}

	public class CompassArrow
	{
	}

	public class FirearmsEffects
	{
	}

	public class GripPose
	{
	}

	public class HandPoser
	{
	}

	public class PlayerBody
	{
		public void Dispose()
		{
		}
	}

	public class PlayerBones
	{
		public Transform BodyTransform;

		public Transform AnimatedTransform;

		public HashSet<Collider> BodyPartCollidersHashSet;
	}

	public class PlayerOverlapManager
	{
	}

	public class PlayerSpirit
	{
		public bool IsActive { get; set; }

		public GInterface9 BodyAnimatorWrapper { get; set; }

		public GInterface9 ArmsAnimator { get; set; }

		public GInterface24 CharacterController { get; set; }

		public TriggerColliderSearcher TriggerColliderSearcher { get; set; }
	}

	public class PreviewMaterialSetter
	{
	}

	public class TriggerColliderSearcher
	{
	}

	public class TwistRelax
	{
	}

	public class WeaponPrefab
	{
		public void InitHotObjects(Weapon weapon)
		{
		}
	}
}

namespace EFT.Ballistics
{
	public class BodyPartCollider
	{
	}
}
