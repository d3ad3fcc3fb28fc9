using System;
using System.Collections.Generic;
using EFT;
using EFT.MovingPlatforms;
using UnityEngine;

public class GClass1397
{
	public event Action<EPlayerState, EPlayerState> OnStateChanged;

	public event Action<float> OnGrounded;

	private Player player;

	/// <summary>
	/// Active speed limits by cause: the limit and the time it ends (infinity for none).
	/// </summary>
	private readonly Dictionary<Player.ESpeedLimit, (float limit, float until)> dictionary_0 = new Dictionary<Player.ESpeedLimit, (float, float)>();

	private float float_0;

	public event Action<EPhysicalCondition, EPhysicalCondition> OnPhysicalConditionChanged;

	private EPhysicalCondition ephysicalCondition_0;

	/// <summary>
	/// Each condition that comes or goes is reported with the full set that follows.
	/// </summary>
	public EPhysicalCondition PhysicalCondition
	{
		get
		{
			return this.ephysicalCondition_0;
		}
		set
		{
			EPhysicalCondition changed = this.ephysicalCondition_0 ^ value;
			this.ephysicalCondition_0 = value;
			foreach (EPhysicalCondition condition in Enum.GetValues(typeof(EPhysicalCondition)))
			{
				if ((changed & condition) != (EPhysicalCondition)0 && this.OnPhysicalConditionChanged != null)
				{
					this.OnPhysicalConditionChanged(condition, value);
				}
			}
		}
	}

	public static GClass1397 Create(Player player, Func<GInterface9> animatorGetter, Func<GInterface24> characterControllerGetter, LayerMask movementMask)
	{
		GClass1397 context = new GClass1397
		{
			player = player,
			PoseLevel = 1f,
			SmoothedPoseLevel = 1f,
			CharacterMovementSpeed = 1f,
			IsGrounded = true
		};
		context.CurrentState = new MovementState(context, player);
		return context;
	}

	public void Dispose()
	{
		this.OnStateChanged = null;
		this.OnGrounded = null;
		this.OnPhysicalConditionChanged = null;
		this.dictionary_0.Clear();
	}

	public float PoseLevel { get; set; }

	public float SmoothedPoseLevel { get; set; }

	public float CharacterMovementSpeed { get; set; }

	/// <summary>
	/// x is the yaw and y the pitch.
	/// </summary>
	public Vector2 Rotation { get; set; }

	public float Yaw
	{
		get
		{
			return this.Rotation.x;
		}
	}

	public float Pitch
	{
		get
		{
			return this.Rotation.y;
		}
	}

	public bool IsInPronePose { get; set; }

	public MovementState CurrentState { get; set; }

	public int CurrentAnimatorStateIndex { get; set; }

	public Vector3 Velocity { get; set; }

	public Vector3 InputMotion { get; set; }

	public float ClampedSpeed
	{
		get
		{
			return Math.Min(this.CharacterMovementSpeed, this.MaxSpeed);
		}
	}

	/// <summary>
	/// The lowest limit still running, 1 with none.
	/// </summary>
	public float MaxSpeed
	{
		get
		{
			float maxSpeed = 1f;
			foreach ((float limit, float until) in this.dictionary_0.Values)
			{
				if (until > Time.time)
				{
					maxSpeed = Math.Min(maxSpeed, limit);
				}
			}
			return maxSpeed;
		}
	}

	public int CovertNoiseLevel { get; set; }

	public float Tilt { get; set; }

	public bool IsSprintEnabled { get; set; }

	public int BlindFire { get; set; }

	public int Step { get; set; }

	public float PoseInertia { get; set; }

	public bool IsAnimatorInteractionOn { get; set; }

	/// <summary>
	/// Sets the limit of the cause; with a duration it ends after that many seconds.
	/// </summary>
	public void ChangeSpeedLimit(float speedDelta, Player.ESpeedLimit cause, float duration = 0)
	{
		this.dictionary_0[cause] = (speedDelta, duration > 0f ? Time.time + duration : float.PositiveInfinity);
	}

	public void AddStateSpeedLimit(float speedDelta, Player.ESpeedLimit cause)
	{
		this.ChangeSpeedLimit(speedDelta, cause);
	}

	public void RemoveStateSpeedLimit(Player.ESpeedLimit cause)
	{
		this.dictionary_0.Remove(cause);
	}

	/// <summary>
	/// The smoothed pose follows the pose level; a flight ends on the next update, reporting the
	/// height fallen since it began.
	/// </summary>
	public void ManualUpdate(float deltaTime)
	{
		this.SmoothedPoseLevel = Mathf.Lerp(this.SmoothedPoseLevel, this.PoseLevel, deltaTime * 10f);
		if (this.IsGrounded)
		{
			return;
		}
		this.IsGrounded = true;
		this.UpdateState();
		this.OnGrounded?.Invoke(Mathf.Max(this.float_0 - this.player.Transform.position.y, 0f));
	}

	public StationaryWeapon StationaryWeapon { get; set; }

	public float CheckGroundedRayDistance { get; set; }

	public bool PhysicalConditionIs(EPhysicalCondition condition)
	{
		return (this.PhysicalCondition & condition) == condition;
	}

	public bool PhysicalConditionContainsAny(EPhysicalCondition conditions)
	{
		return (this.PhysicalCondition & conditions) != (EPhysicalCondition)0;
	}

	public bool IsGrounded { get; private set; }

	/// <summary>
	/// Takes off from the current height, in the Jump state.
	/// </summary>
	public void Fly()
	{
		this.IsGrounded = false;
		this.ResetFlying();
		this.SetState(EPlayerState.Jump);
	}

	/// <summary>
	/// A flight measures its fall from here, so a move such as a teleport is not a fall.
	/// </summary>
	public void ResetFlying()
	{
		this.float_0 = this.player.Transform.position.y;
	}

	public MovingPlatform Platform { get; set; }

	public void SetAimingSlowdown(bool isAiming, float slowdown)
	{
		if (isAiming)
		{
			this.AddStateSpeedLimit(slowdown, Player.ESpeedLimit.Aiming);
			return;
		}
		this.RemoveStateSpeedLimit(Player.ESpeedLimit.Aiming);
	}

	/// <summary>
	/// On the ground the state follows the input: prone idle or move, else idle, run, or sprint
	/// when enabled. In flight the Jump state is kept.
	/// </summary>
	public void UpdateState()
	{
		if (!this.IsGrounded)
		{
			return;
		}
		bool moving = Vector3.Dot(this.InputMotion, this.InputMotion) >= float.Epsilon;
		if (this.IsInPronePose)
		{
			this.SetState(moving ? EPlayerState.ProneMove : EPlayerState.ProneIdle);
			return;
		}
		this.SetState(!moving ? EPlayerState.Idle : (this.IsSprintEnabled ? EPlayerState.Sprint : EPlayerState.Run));
	}

	private void SetState(EPlayerState next)
	{
		EPlayerState name = this.CurrentState.Name;
		if (name == next)
		{
			return;
		}
		this.CurrentState.Name = next;
		this.player.Physical.Sprinting = next == EPlayerState.Sprint;
		this.OnStateChanged?.Invoke(name, next);
	}
}
