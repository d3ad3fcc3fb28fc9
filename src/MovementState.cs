using EFT;
using UnityEngine;

namespace EFT
{
	/// <summary>
	/// Takes the player's movement input into the context; the context names the state.
	/// </summary>
	public class MovementState
	{
		public MovementState(GClass1397 context, Player player)
		{
			this.gclass1397_0 = context;
			this.player_0 = player;
		}

		private readonly GClass1397 gclass1397_0;

		private readonly Player player_0;

		public EPlayerState Name;

		/// <summary>
		/// The tilt is kept within ±5.
		/// </summary>
		public void SetTilt(float tilt)
		{
			this.gclass1397_0.Tilt = Mathf.Clamp(tilt, -5f, 5f);
		}

		public void BlindFire(int dir)
		{
			this.gclass1397_0.BlindFire = dir;
		}

		public void SetStep(int dir)
		{
			this.gclass1397_0.Step = dir;
		}

		public void Prone()
		{
			this.gclass1397_0.IsInPronePose = !this.gclass1397_0.IsInPronePose;
			this.gclass1397_0.UpdateState();
		}

		public void Move(Vector2 direction)
		{
			this.gclass1397_0.InputMotion = new Vector3(direction.x, 0f, direction.y);
			this.gclass1397_0.UpdateState();
		}

		public void ChangePose(float delta)
		{
			this.gclass1397_0.PoseLevel = Mathf.Clamp01(this.gclass1397_0.PoseLevel + delta);
		}

		public void ChangeSpeed(float delta)
		{
			this.gclass1397_0.CharacterMovementSpeed = Mathf.Clamp01(this.gclass1397_0.CharacterMovementSpeed + delta);
		}

		/// <summary>
		/// x turns the yaw, y the pitch, which stays within the player's pitch limit unless
		/// ignoreClamp.
		/// </summary>
		public void Rotate(Vector2 delta, bool ignoreClamp)
		{
			Vector2 rotation = this.gclass1397_0.Rotation;
			float pitch = rotation.y + delta.y;
			if (!ignoreClamp)
			{
				pitch = Mathf.Clamp(pitch, this.player_0.RotationPitchLimit.x, this.player_0.RotationPitchLimit.y);
			}
			this.gclass1397_0.Rotation = new Vector2(rotation.x + delta.x, pitch);
		}

		/// <summary>
		/// Only from the ground and not prone.
		/// </summary>
		public void Jump()
		{
			if (this.gclass1397_0.IsGrounded && !this.gclass1397_0.IsInPronePose)
			{
				this.gclass1397_0.Fly();
			}
		}

		public void EnableSprint(bool enable, bool isToggle)
		{
			this.gclass1397_0.IsSprintEnabled = enable;
			this.gclass1397_0.UpdateState();
		}

		public void EnableBreath(bool enable)
		{
			this.player_0.Physical.HoldBreath(enable);
		}
	}
}
