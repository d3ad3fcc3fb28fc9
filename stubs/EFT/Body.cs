// Stand-in for the game's engine-side body pieces: bones, body, animator wrappers, spirit, IK targets and renderers.
using System.Collections.Generic;
using UnityEngine;

namespace EFT
{
	public class BeaconPlacer
	{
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
		public Renderer[] Renderers;

		public void Dispose()
		{
		}
	}

	public class PlayerBones
	{
		public Transform BodyTransform = new Transform();

		public Transform AnimatedTransform = new Transform();

		public HashSet<Collider> BodyPartCollidersHashSet = new HashSet<Collider>();
	}

	/// <summary>
	/// Stand-in for an engine animator behind the game's animator interface: it holds its controller.
	/// </summary>
	public class AnimatorWrapper : GInterface9
	{
		public RuntimeAnimatorController runtimeAnimatorController { get; set; }
	}

	/// <summary>
	/// Stand-in for the engine's character controller behind the game's interface.
	/// </summary>
	public class CharacterControllerWrapper : GInterface24
	{
	}

	public class PlayerOverlapManager
	{
	}

	public class PlayerSpirit
	{
		public bool IsActive { get; set; }

		public GInterface9 BodyAnimatorWrapper { get; } = new AnimatorWrapper();

		public GInterface9 ArmsAnimator { get; } = new AnimatorWrapper();

		public GInterface24 CharacterController { get; } = new CharacterControllerWrapper();

		public TriggerColliderSearcher TriggerColliderSearcher { get; } = new TriggerColliderSearcher();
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

}

namespace EFT.Ballistics
{
	public class BodyPartCollider
	{
	}
}
