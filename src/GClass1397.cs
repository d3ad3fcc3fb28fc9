using System;
using EFT;
using EFT.MovingPlatforms;
using UnityEngine;

public class GClass1397
{
	public event Action<EPlayerState, EPlayerState> OnStateChanged;

	public event Action<float> OnGrounded;

	private Player player;

	public static GClass1397 Create(Player player, Func<GInterface9> animatorGetter, Func<GInterface24> characterControllerGetter, LayerMask movementMask)
	{
		return new GClass1397
		{
			player = player,
			CurrentState = new MovementState()
		};
	}

	public void Dispose()
	{
	}

	public float PoseLevel { get; set; }

	public float SmoothedPoseLevel { get; set; }

	public float CharacterMovementSpeed { get; set; }

	public Vector2 Rotation { get; set; }

	public float Yaw { get; set; }

	public float Pitch { get; set; }

	public bool IsInPronePose { get; set; }

	public MovementState CurrentState { get; set; }

	public int CurrentAnimatorStateIndex { get; set; }

	public Vector3 Velocity { get; set; }

	public Vector3 InputMotion { get; set; }

	public float ClampedSpeed { get; set; }

	public float MaxSpeed { get; set; }

	public int CovertNoiseLevel { get; set; }

	public float Tilt { get; set; }

	public bool IsSprintEnabled { get; set; }

	public int BlindFire { get; set; }

	public int Step { get; set; }

	public float PoseInertia { get; set; }

	public bool IsAnimatorInteractionOn { get; set; }

	public void ChangeSpeedLimit(float speedDelta, Player.ESpeedLimit cause, float duration = 0)
	{
	}

	public void AddStateSpeedLimit(float speedDelta, Player.ESpeedLimit cause)
	{
	}

	public void RemoveStateSpeedLimit(Player.ESpeedLimit cause)
	{
	}

	public void ManualUpdate(float deltaTime)
	{
	}

	public StationaryWeapon StationaryWeapon { get; set; }

	public float CheckGroundedRayDistance { get; set; }

	public bool PhysicalConditionIs(EPhysicalCondition condition)
	{
		return default;
	}

	public bool PhysicalConditionContainsAny(EPhysicalCondition conditions)
	{
		return default;
	}

	public bool IsGrounded { get; set; }

	public void ResetFlying()
	{
	}

	public MovingPlatform Platform { get; set; }

	public void SetAimingSlowdown(bool isAiming, float slowdown)
	{
	}
}
