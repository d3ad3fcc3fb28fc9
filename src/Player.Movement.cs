/*
 * Exposes the player's movement, pose, lean, look and speed controls, and turns item-operation
 * descriptors into operation objects. Most getters read through the movement context, and most
 * input methods forward to its CurrentState, which applies the change; the player keeps only small
 * memos such as the last pose, the speed to restore and the last input time. Animator, character
 * controller and trigger searcher lookups switch to the Spirit's versions when the config flag is
 * on and the Spirit is active, and the movement context is built with delegates to those lookups
 * so it follows the switch. InitMovementContext must run before anything reads MovementContext,
 * since it creates the context and seeds the memos from it. ToInventoryOperation dispatches a
 * descriptor by its runtime type to a matching To...Operation method.
 */
using Comfort.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using UnityEngine;
using Dissonance;
using EFT.InventoryLogic;
using EFT.MovingPlatforms;

namespace EFT
{
	public partial class Player : MonoBehaviour, IDissonancePlayer, IAIDetails, GInterface74, GInterface75, GInterface76, GInterface87, MovingPlatform.GInterface245
	{
		#region Nested Events

		/// <summary>
		/// Player MaxSpeed have changed
		/// </summary>
		public event Action<float, float, int> OnSpeedChangedEvent
		{
			// Lock-free subscribe: the handler is combined onto a snapshot and published with
			// CompareExchange; if another thread replaced the field in between, the returned value
			// differs from the snapshot and the loop retries with the fresh chain, so no
			// subscription is lost.
			add
			{
				Action<float, float, int> action = this.action_0;
				Action<float, float, int> action2;
				do
				{
					action2 = action;
					Action<float, float, int> value2 = (Action<float, float, int>)Delegate.Combine(action2, value);
					// CompareExchange writes only if the field still equals the snapshot, and
					// returns whatever value it found there.
					action = Interlocked.CompareExchange(ref this.action_0, value2, action2);
				}
				while ((object)action != action2);
			}
			// Same retry loop as add, using Delegate.Remove; removing a handler that was never
			// added leaves the chain unchanged.
			remove
			{
				Action<float, float, int> action = this.action_0;
				Action<float, float, int> action2;
				do
				{
					action2 = action;
					Action<float, float, int> value2 = (Action<float, float, int>)Delegate.Remove(action2, value);
					action = Interlocked.CompareExchange(ref this.action_0, value2, action2);
				}
				while ((object)action != action2);
			}
		}

		/// <summary>
		/// Backed by action_1 and raised by RaiseSightChangedEvent; its accessors use the same
		/// CompareExchange retry loop as OnSpeedChangedEvent.
		/// </summary>
		public event Action<SightComponent> OnSightChangedEvent
		{
			add
			{
				Action<SightComponent> action = this.action_1;
				Action<SightComponent> action2;
				do
				{
					action2 = action;
					Action<SightComponent> value2 = (Action<SightComponent>)Delegate.Combine(action2, value);
					action = Interlocked.CompareExchange(ref this.action_1, value2, action2);
				}
				while ((object)action != action2);
			}
			remove
			{
				Action<SightComponent> action = this.action_1;
				Action<SightComponent> action2;
				do
				{
					action2 = action;
					Action<SightComponent> value2 = (Action<SightComponent>)Delegate.Remove(action2, value);
					action = Interlocked.CompareExchange(ref this.action_1, value2, action2);
				}
				while ((object)action != action2);
			}
		}

		#endregion

        /// <summary>
        /// Common interface for body animator
        /// </summary>
        public GInterface9 BodyAnimatorCommon
        {
            get
            {
                return GetBodyAnimatorCommon();
            }
        }

        /// <summary>
        /// Common interface for body animator
        /// </summary>
        public GInterface9 GetBodyAnimatorCommon()
        {
            // Both conditions are needed: with the config flag off, an active Spirit is ignored
            // and the player's own body animator at index 0 is used.
            if (GClass559.Config.UseSpiritPlayer && this.Spirit.IsActive)
            {
                return this.Spirit.BodyAnimatorWrapper;
            }
            return this._animators[0];
        }

        /// <summary>
        /// Common interface for arms animator
        /// </summary>
        public GInterface9 ArmsAnimatorCommon
        {
            get
            {
                return GetArmsAnimatorCommon();
            }
        }

        /// <summary>
        /// Common interface for arms animator
        /// </summary>
        public GInterface9 GetArmsAnimatorCommon()
        {
            if (GClass559.Config.UseSpiritPlayer && this.Spirit.IsActive)
            {
                return this.Spirit.ArmsAnimator;
            }
            // Index 1 holds the arms animator; index 0 holds the body animator used by
            // GetBodyAnimatorCommon.
            return this._animators[1];
        }

        public RuntimeAnimatorController GetArmsAnimatorControllerCommon()
        {
            GInterface9 armsAnimatorCommon = GetArmsAnimatorCommon();
            // Unwraps an override controller so callers get the base controller that the overrides
            // apply to, not the override wrapper.
            if (armsAnimatorCommon.runtimeAnimatorController is AnimatorOverrideController)
            {
                return ((AnimatorOverrideController)armsAnimatorCommon.runtimeAnimatorController).runtimeAnimatorController;
            }
            return armsAnimatorCommon.runtimeAnimatorController;
        }

        /// <summary>
        /// Common interface for character controller
        /// </summary>
        public GInterface24 CharacterControllerCommon
        {
            get
            {
                return GetCharacterControllerCommon();
            }
        }

        /// <summary>
        /// Common interface for character controller
        /// </summary>
        public GInterface24 GetCharacterControllerCommon()
        {
            if (GClass559.Config.UseSpiritPlayer && this.Spirit.IsActive)
            {
                return this.Spirit.CharacterController;
            }
            return this._characterController;
        }

        /// <summary>
        /// Common interface for trigger collider searcher
        /// </summary>
        public TriggerColliderSearcher GetTriggerColliderSearcher()
        {
            // Same switch as the animator getters, so trigger searches follow the Spirit while it
            // is active.
            if (GClass559.Config.UseSpiritPlayer && this.Spirit.IsActive)
            {
                return this.Spirit.TriggerColliderSearcher;
            }
            return this._triggerColliderSearcher;
        }

        /// <summary>
        /// Common interface for movement context
        /// </summary>
        public GClass1397 MovementContext
        {
            get
            {
                return this._movementContext;
            }
            protected set
            {
                this._movementContext = value;
            }
        }

        private void InitMovementContext()
        {
            // Order matters: the memos below read MovementContext, which is null until
            // CreateMovementContext sets it.
            this.CreateMovementContext();
            // PoseMemo and float_3 start from the context's initial pose and speed, so TogglePose,
            // RestorePose and RestoreSpeed have a value to return to.
            this.PoseMemo = this.MovementContext.PoseLevel;
            this.float_3 = this.MovementContext.CharacterMovementSpeed;
        }

        protected virtual void CreateMovementContext()
        {
            // Passes method delegates rather than the current objects, so the context resolves the
            // animator and controller on each use and picks up the Spirit versions when they
            // become active; overrides may build a different context.
            this.MovementContext = GClass1397.Create(this, new Func<GInterface9>(this.GetBodyAnimatorCommon), new Func<GInterface24>(this.GetCharacterControllerCommon), EFTHardSettings.Instance.MOVEMENT_MASK);
        }

        public void AddMouseSensitivityModifier(Player.EMouseSensitivityModifier type, float value)
        {
            // Keyed by type, so adding the same type again replaces its value rather than stacking
            // a second one.
            this._mouseSensitivityModifiers[type] = value;
            this.UpdateMouseSensitivityModifier();
        }

        public void RemoveMouseSensitivityModifier(Player.EMouseSensitivityModifier type)
        {
            this._mouseSensitivityModifiers.Remove(type);
            this.UpdateMouseSensitivityModifier();
        }

        private void UpdateMouseSensitivityModifier()
        {
            // Recomputed from scratch as a sum; e.g. modifiers -0.2 and 0.1 give -0.1, so
            // GetRotationMultiplier scales normal sensitivity by 0.9. With none left the sum is 0
            // and sensitivity is unscaled.
            this._mouseSensitivityModifier = 0f;
            foreach (float value in this._mouseSensitivityModifiers.Values)
            {
                this._mouseSensitivityModifier += value;
            }
        }

        public float GetRotationMultiplier()
        {
            if (this.HandsController != null && this.HandsController.IsAiming)
            {
                // A value below the smallest positive float (zero or negative) means the hands
                // controller supplies no aiming sensitivity, so the player's own aiming
                // sensitivity is used. Mouse modifiers apply only when not aiming.
                if (this.HandsController.AimingSensitivity >= 1E-45f)
                {
                    return this.HandsController.AimingSensitivity;
                }
                return this.GetAimingSensitivity();
            }
            else
            {
                return this.GetSensitivity() * (1f + this._mouseSensitivityModifier);
            }
        }

        public float GetCharacterSpeedMultiplier()
        {
            // Constant 1; no state affects it.
            return 1f;
        }

        public Vector2 RotationPitchLimit
        {
            get
            {
                return this.vector2_0;
            }
            set
            {
                this.vector2_0 = value;
            }
        }

        public Vector2 InputDirection
        {
            get
            {
                return this.vector2_2;
            }
            set
            {
                this.vector2_2 = value;
            }
        }

        public EPlayerPose Pose
        {
            get
            {
                if (this.IsInPronePose)
                {
                    return EPlayerPose.Prone;
                }
                // Written as a negated comparison, so a NaN level counts as Stand. Example:
                // smoothed level 0.1 gives Duck, 0.11 gives Stand; prone takes precedence over
                // both.
                if (!(this.MovementContext.SmoothedPoseLevel < 0.11f))
                {
                    return EPlayerPose.Stand;
                }
                return EPlayerPose.Duck;
            }
        }

        public float PoseLevel
        {
            get
            {
                return this.MovementContext.PoseLevel;
            }
        }

        public float Speed
        {
            get
            {
                return this.MovementContext.CharacterMovementSpeed;
            }
        }

        public Vector2 Rotation
        {
            get
            {
                return this.MovementContext.Rotation;
            }
            protected set
            {
                this.MovementContext.Rotation = value;
            }
        }

        public float Yaw
        {
            get
            {
                return this.MovementContext.Yaw;
            }
        }

        public bool IsInPronePose
        {
            get
            {
                return this.MovementContext.IsInPronePose;
            }
        }

        public float Pitch
        {
            get
            {
                return this.MovementContext.Pitch;
            }
        }

        public MovementState CurrentState
        {
            get
            {
                return this.MovementContext.CurrentState;
            }
        }

        public int CurrentAnimatorStateIndex
        {
            get
            {
                return this.MovementContext.CurrentAnimatorStateIndex;
            }
        }

        public Vector3 Velocity
        {
            get
            {
                return this.MovementContext.Velocity;
            }
        }

        public Vector3 Motion
        {
            get
            {
                return this.MovementContext.InputMotion;
            }
        }

        public Vector3 Position
        {
            get
            {
                // Position is the body bone's world position, not this component's transform, and
                // the setter moves that bone directly.
                return this.PlayerBones.BodyTransform.position;
            }
            private set
            {
                this.PlayerBones.BodyTransform.position = value;
            }
        }

        public void RaiseChangeSpeedEvent()
        {
            // Copying the field into a local means a handler removed on another thread between the
            // null check and the call cannot leave a null delegate to invoke.
            Action<float, float, int> action = this.action_0;
            if (action == null)
            {
                return;
            }
            // Reports the raw CharacterMovementSpeed while sprinting and ClampedSpeed otherwise,
            // followed by MaxSpeed and CovertNoiseLevel.
            action(this.Physical.Sprinting ? this.MovementContext.CharacterMovementSpeed : this.MovementContext.ClampedSpeed, this.MovementContext.MaxSpeed, this.MovementContext.CovertNoiseLevel);
        }

        public void RaiseSightChangedEvent(SightComponent sightComp)
        {
            Action<SightComponent> action = this.action_1;
            if (action == null)
            {
                return;
            }
            action(sightComp);
        }

        private float CurrentTilt
        {
            get
            {
                return this.MovementContext.Tilt;
            }
        }

        public bool IsSprintEnabled
        {
            get
            {
                return this.MovementContext.IsSprintEnabled;
            }
        }

        internal void StartLean(float dir)
        {
            this.CurrentLeanType = Player.LeanType.NormalLean;
            // Acts as a toggle: if the current tilt already leans toward dir, the lean is cleared;
            // otherwise tilt jumps to dir*5. E.g. tilt 5 with dir 1 gives 0, while tilt 0 or -5
            // with dir 1 gives 5, so leaning the other way switches sides directly.
            this.SetTilt((this.CurrentTilt * dir).Positive() ? 0f : dir * 5f);
        }

        internal void StopLean(float fromDir)
        {
            // Clears only a lean in the direction being released, so releasing one side does not
            // cancel a lean toward the other.
            if ((this.CurrentTilt * fromDir).Positive())
            {
                this.SetTilt(0f);
            }
        }

        private void SetTilt(float dir)
        {
            // _tiltValue mirrors the requested tilt so it stays in step with what the state was
            // given.
            this._tiltValue = dir;
            this.CurrentState.SetTilt(this._tiltValue);
        }

        public void SlowLean(float x)
        {
            // Any nonzero input marks the lean as slow; zero input keeps the current lean type but
            // still reapplies the tilt.
            if (Mathf.Abs(x) > 0f)
            {
                this.CurrentLeanType = Player.LeanType.SlowLean;
            }
            // Input is scaled by 0.1 and added to the current tilt, e.g. x = 2 with tilt 1
            // requests 1.2.
            x *= 0.1f;
            this.CurrentState.SetTilt(this.MovementContext.Tilt + x);
            // Read back after the state applies it, so _tiltValue holds the tilt the state kept
            // rather than the requested sum.
            this._tiltValue = this.MovementContext.Tilt;
        }

        public void ToggleBlindFire(float dir)
        {
            // Pressing the same side again stops blind fire, and a different side switches to it.
            // Only signs count, so dir 0.3 and dir 5 are both side 1; a zero dir while not blind
            // firing matches the zero sign and also stops.
            if (Math.Sign(this.MovementContext.BlindFire) == Math.Sign(dir))
            {
                this.StopBlindFire();
                return;
            }
            this.CurrentState.BlindFire(Math.Sign(dir));
        }

        public void StopBlindFire()
        {
            this.CurrentState.BlindFire(0);
        }

        public void ToggleStep(int direction)
        {
            // A press in the current step direction returns from the step; any other direction,
            // including the opposite side, steps straight there.
            if (this.MovementContext.Step != direction)
            {
                this.CurrentState.SetStep(direction);
                return;
            }
            this.ReturnFromStep(direction);
        }

        public void ReturnFromStep(int direction)
        {
            // Ignored unless the player is stepped in that direction, so a stale release cannot
            // undo a newer step.
            if (this.MovementContext.Step == direction)
            {
                this.CurrentState.SetStep(0);
            }
        }

        private void ApplyLanding(float d)
        {
            // Speed and pose effects are applied first, then method_36 receives the same fall
            // distance.
            this.LandingAdjustments(d);
            this.method_36(d);
        }

        private EFTHardSettings HardSettings
        {
            get
            {
                return EFTHardSettings.Instance;
            }
        }

        protected virtual void LandingAdjustments(float d)
        {
            // Falls shorter than the threshold leave pose inertia and speed untouched.
            if (d < Singleton<GClass1103>.Instance.Inertia.FallThreshold)
            {
                return;
            }
            // Set before the early returns below, so any fall past the threshold updates pose
            // inertia even when no speed limit follows.
            this.MovementContext.PoseInertia = EFTHardSettings.Instance.PoseInertiaOverFallDistance.Evaluate(d);
            float duration = EFTHardSettings.Instance.SpeedLimitDuration.Evaluate(d);
            // A near-zero duration from the curve means no speed limit for this distance.
            if (duration < float.Epsilon)
            {
                return;
            }
            float speedLimit = this.HardSettings.SpeedLimitAfterFall.Evaluate(d);
            // A limit of 1 or more would not slow the player, so it is skipped.
            if (speedLimit >= 1f)
            {
                return;
            }
            // Registered under the Fall cause with the duration taken from the curve.
            this.MovementContext.ChangeSpeedLimit(speedLimit, Player.ESpeedLimit.Fall, duration);
        }

        public virtual void ToggleProne()
        {
            // Prone toggling is ignored while an animator interaction is on.
            if (this.MovementContext.IsAnimatorInteractionOn)
            {
                return;
            }
            this.CurrentState.Prone();
        }

        public virtual void Move(Vector2 direction)
        {
            this.CurrentState.Move(direction);
            if (direction.sqrMagnitude >= float.Epsilon)
            {
                // float_4 records the time of the last non-zero input; Move, ChangePose and Rotate
                // update it, and MovementIdlingTime measures from it.
                this.float_4 = Time.time;
            }
            this.InputDirection = direction;
        }

        public void ChangePose(float poseDelta)
        {
            this.CurrentState.ChangePose(poseDelta);
            // Only this public path updates PoseMemo; TogglePose and RestorePose call the state
            // directly, so the memo survives and they can return to it.
            this.PoseMemo = this.PoseLevel;
            if (poseDelta != 0f)
            {
                this.float_4 = Time.time;
            }
        }

        internal void RestorePose()
        {
            // Acts only when not prone and crouched below half height; standing or prone leaves
            // the pose as it is.
            if (!this.IsInPronePose && this.PoseLevel < 0.5f)
            {
                // A memo that is itself crouched would restore nothing useful, so full height is
                // used instead. E.g. memo 0.3 at level 0.2 targets 1 and requests +0.8, while memo
                // 0.8 at that level requests +0.6.
                float posMemo = this.PoseMemo < 0.5f ? 1f : this.PoseMemo;
                this.CurrentState.ChangePose(posMemo - this.PoseLevel);
                return;
            }
        }
        internal void TogglePose()
        {
            // If the pose still equals the memo within 1e-6, it flips between 0 and 1 around 0.5;
            // otherwise it returns to the memo. E.g. memo 0.7 at level 0.7 targets 0 (delta -0.7);
            // memo 0.7 at level 0.2 targets 0.7 (delta +0.5).
            float targetLevel = Math.Abs(this.PoseMemo - this.PoseLevel) < 1E-06f ? (this.PoseLevel >= 0.5f ? 0f : 1f) : this.PoseMemo;
            if (this.IsInPronePose)
            {
                // Prone cancels the toggle: the target equals the current level, so the delta
                // passed is 0.
                targetLevel = this.PoseLevel;
            }
            this.CurrentState.ChangePose(targetLevel - this.PoseLevel);
        }

        public void ChangeSpeed(float speedDelta)
        {
            this.CurrentState.ChangeSpeed(speedDelta);
        }

        public virtual void AddStateSpeedLimit(float speedDelta, Player.ESpeedLimit cause)
        {
            // These wrappers return quietly before the movement context exists, so speed limits
            // requested during setup are dropped instead of throwing.
            if (this.MovementContext == null)
            {
                return;
            }
            this.MovementContext.AddStateSpeedLimit(speedDelta, cause);
        }

        public virtual void UpdateSpeedLimit(float speedDelta, Player.ESpeedLimit cause)
        {
            if (this.MovementContext == null)
            {
                return;
            }
            this.MovementContext.ChangeSpeedLimit(speedDelta, cause);
        }

        public virtual void UpdateSpeedLimit(float speedDelta, Player.ESpeedLimit cause, float duration)
        {
            if (this.MovementContext == null)
            {
                return;
            }
            this.MovementContext.ChangeSpeedLimit(speedDelta, cause, duration);
        }

        public virtual void RemoveStateSpeedLimit(Player.ESpeedLimit cause)
        {
            this.MovementContext.RemoveStateSpeedLimit(cause);
        }

        internal void RestoreSpeed()
        {
            // Restores only when stopped; while moving, the current speed is kept. The delta is
            // float_3 minus the current speed, e.g. saved 0.6 at speed 0 requests +0.6.
            if (!this.MovementContext.ClampedSpeed.Positive())
            {
                this.ChangeSpeed(this.float_3 - this.MovementContext.CharacterMovementSpeed);
            }
        }

        internal void ToggleSpeed()
        {
            if (this.MovementContext.ClampedSpeed.Positive())
            {
                // Saves the current speed into float_3 before driving it to 0, so RestoreSpeed can
                // bring back exactly this value.
                this.float_3 = this.MovementContext.CharacterMovementSpeed;
                this.ChangeSpeed(-this.float_3);
                return;
            }
            // When already stopped, the toggle goes back to the saved speed.
            this.RestoreSpeed();
        }

        public virtual void Rotate(Vector2 deltaRotation, bool ignoreClamp = false)
        {
            // NaN or infinite deltas are logged and dropped before reaching the state, and the
            // idle timer is left untouched.
            if (deltaRotation.IsAnyComponentInfinity() || deltaRotation.IsAnyComponentNaN())
            {
                Debug.LogErrorFormat("Attemption to set wrong deltaRotation: {0}", new object[]
                {
                    deltaRotation
                });
                return;
            }
            this.CurrentState.Rotate(deltaRotation, ignoreClamp);
            if (deltaRotation.sqrMagnitude >= float.Epsilon)
            {
                this.float_4 = Time.time;
            }
        }

        public float MovementIdlingTime
        {
            get
            {
                // Seconds since the last non-zero Move, Rotate or pose change.
                return Time.time - this.float_4;
            }
        }

        public virtual void Look(float deltaLookY, float deltaLookX, bool withReturn = true)
        {
            // Aiming freezes free head look for non-AI players; AI keeps its deltas while aiming.
            bool aiming = this.HandsController != null && this.HandsController.IsAiming && !this.IsAI;
            if (aiming)
            {
                deltaLookY = 0f;
                deltaLookX = 0f;
            }
            // float_0 and float_1 accumulate head look within -40..40 and -50..20. deltaLookY is
            // subtracted, so positive input lowers float_0.
            this.float_0 = Mathf.Clamp(this.float_0 - deltaLookY, -40f, 40f);
            this.float_1 = Mathf.Clamp(this.float_1 + deltaLookX, -50f, 20f);
            // When float_1 is positive, it is scaled by 1-(float_0/40)^2. E.g. float_1 20 with
            // float_0 20 gives 20*0.75 = 15, and float_0 at ±40 gives 0; negative values pass
            // unchanged. Because this is computed here, this call uses the angles from before the
            // return to centre below.
            float z = (this.float_1 > 0f) ? (this.float_1 * (1f - this.float_0 / 40f * (this.float_0 / 40f))) : this.float_1;
            // bool_1, set by ResetLookDirection, is consumed once. Either it or aiming clears
            // bool_2 and zeroes the deltas, so the check below cannot set bool_2 again this call
            // and the return to centre can run; the deltas already added above still count.
            if (this.bool_1 || aiming)
            {
                this.bool_2 = false;
                this.bool_1 = false;
                deltaLookY = 0f;
                deltaLookX = 0f;
            }
            // bool_2 is set only when both deltas are non-zero in the same call, and it stays set
            // until a reset or aiming clears it; while it is set, the head does not return to
            // centre.
            if (Math.Abs(deltaLookY) >= 1E-45f && Math.Abs(deltaLookX) >= 1E-45f)
            {
                this.bool_2 = true;
            }
            // Each call moves both angles toward 0 by deltaTime*15 of the remaining distance, e.g.
            // a factor of 0.25 at 60 fps takes 20 to 15, and snaps them to 0 once they are within
            // 0.01.
            if (!this.bool_2 && withReturn)
            {
                if (Mathf.Abs(this.float_0) > 0.01f)
                {
                    this.float_0 = Mathf.Lerp(this.float_0, 0f, Time.deltaTime * 15f);
                }
                else
                {
                    this.float_0 = 0f;
                }
                if (Mathf.Abs(this.float_1) > 0.01f)
                {
                    this.float_1 = Mathf.Lerp(this.float_1, 0f, Time.deltaTime * 15f);
                }
                else
                {
                    this.float_1 = 0f;
                }
            }
            // The float_1-based value goes into x and float_0 into y, and the same vector is
            // pushed to the weapon animation so both stay in step.
            this.HeadRotation = new Vector3(z, this.float_0, 0f);
            this.ProceduralWeaponAnimation.SetHeadRotation(this.HeadRotation);
        }

        public void ResetLookDirection()
        {
            // Deferred: takes effect on the next Look call.
            this.bool_1 = true;
        }

        public void Jump()
        {
            this.CurrentState.Jump();
        }

        public void EnableSprint(bool enable)
        {
            this.CurrentState.EnableSprint(enable, false);
        }

        public void ToggleSprint()
        {
            // Toggles from Physical.Sprinting rather than a local flag, so the toggle follows the
            // physical sprint state.
            this.CurrentState.EnableSprint(!this.Physical.Sprinting, true);
        }

        public void ToggleHoldingBreath()
        {
            this.CurrentState.EnableBreath(!this.Physical.HoldingBreath);
        }

        public void StopHoldingBreath()
        {
            // Guarded so the state is asked to stop holding breath only while breath is actually
            // held.
            if (this.Physical.HoldingBreath)
            {
                this.CurrentState.EnableBreath(false);
            }
        }

        private void UpdateMovementContext(float deltaTime)
        {
            this.MovementContext.ManualUpdate(deltaTime);
        }

        public void HeightInterpolation(float timeDeltatime)
        {
            // A zero time step is skipped, leaving the offset and damping state as they were.
            if (Mathf.Approximately(timeDeltatime, 0f))
            {
                return;
            }
            // heightStep is how far the root has moved vertically since _prevHeight; prone ignores
            // it, so the body is not offset while on the ground.
            float heightStep = this.IsInPronePose ? 0f : (this.Transform.position.y - this._prevHeight);
            // Subtracting the step keeps the visible body where it was, then SmoothDamp eases that
            // offset back to 0, using float_5 as velocity and float_6 as smooth time; the 1e6 max
            // speed sets no practical cap. E.g. a 0.1 rise from offset 0 starts at -0.1 and damps
            // up toward 0.
            float y = Mathf.SmoothDamp(this.PlayerBones.AnimatedTransform.localPosition.y - heightStep, 0f, ref this.float_5, this.float_6, 1E+06f, timeDeltatime);
            // The offset is clamped to ±0.2, so any part of a larger height change beyond that is
            // applied at once.
            this.PlayerBones.AnimatedTransform.localPosition = new Vector3(this.PlayerBones.AnimatedTransform.localPosition.x, Mathf.Clamp(y, -0.2f, 0.2f), this.PlayerBones.AnimatedTransform.localPosition.z);
            // If the offset grew since the last call (float_7), the smooth time eases toward 30%
            // of HeightSmoothTime for a faster catch-up; otherwise it eases back toward the full
            // value.
            this.float_6 = Mathf.Lerp(this.float_6, (Mathf.Abs(y) > this.float_7) ? (this.HeightSmoothTime * 0.3f) : this.HeightSmoothTime, timeDeltatime);
            this.float_7 = Mathf.Abs(y);
        }

        private void ResetHeightInterpolation()
        {
            if (!Mathf.Approximately(this.PlayerBones.AnimatedTransform.localPosition.y, 0f))
            {
                this.PlayerBones.AnimatedTransform.localPosition = new Vector3(this.PlayerBones.AnimatedTransform.localPosition.x, 0f, this.PlayerBones.AnimatedTransform.localPosition.z);
            }
            // Sets a new baseline so the next HeightInterpolation sees no step from before the
            // reset, and clears the last offset size.
            this._prevHeight = this.Transform.position.y;
            this.float_7 = 0f;
        }

        internal void ToggleHeadwear(bool isObserver = false)
        {
            // Only headwear of type GClass1989 is handled; an empty slot or any other item does
            // nothing.
            GClass1989 headwear = this.GClass2100_0.Inventory.Equipment.GetSlot(EquipmentSlot.Headwear).ContainedItem as GClass1989;
            if (headwear != null)
            {
                // Only the first togglable component found is flipped.
                TogglableComponent togglableComponent = headwear.GetItemComponentsInChildren<TogglableComponent>(true).FirstOrDefault<TogglableComponent>();
                if (togglableComponent != null)
                {
                    // The change runs as a network transaction that sets the opposite of the
                    // current state.
                    this.GClass2100_0.TryRunNetworkTransaction(togglableComponent.Set(!togglableComponent.On, true, false), null);
                }
            }
        }

        public GStruct266<GClass2175> ToEditMapMarkerOperation(GClass1317 descriptor)
        {
            // Fails with the lookup error if the id is not found, or with a GClass2471 naming the
            // item and MapComponent if the item has none; both convert to the returned result
            // type.
            GStruct269<Item> result = this.FindItemById(descriptor.MapItemId, true, true);
            if (result.Failed)
            {
                return result.Error;
            }
            MapComponent mapComponent = result.Value.GetItemComponent<MapComponent>();
            if (mapComponent == null)
            {
                return new GClass2471(result.Value, typeof(MapComponent));
            }
            return new GClass2175(descriptor.OperationId, this.GClass2100_0, mapComponent, descriptor.X, descriptor.Y, descriptor.MapMarker);
        }

        public GStruct266<GClass2172> ToDeleteMapMarkerOperation(GClass1318 descriptor)
        {
            // Same lookup and MapComponent check as editing a marker, but no marker payload is
            // passed on.
            GStruct269<Item> result = this.FindItemById(descriptor.MapItemId, true, true);
            if (result.Failed)
            {
                return result.Error;
            }
            MapComponent mapComponent = result.Value.GetItemComponent<MapComponent>();
            if (mapComponent == null)
            {
                return new GClass2471(result.Value, typeof(MapComponent));
            }
            return new GClass2172(descriptor.OperationId, this.GClass2100_0, mapComponent, descriptor.X, descriptor.Y);
        }

        public GStruct266<GClass2165> ToAddNoteOperation(GClass1319 descriptor)
        {
            // Note operations work on the profile's notes directly; no item lookup is done, so no
            // lookup error can be returned here.
            return new GClass2165(descriptor.OperationId, this.GClass2100_0, this.Profile.Notes, descriptor.Note);
        }

        public GStruct266<GClass2176> ToEditNoteOperation(GClass1320 descriptor)
        {
            return new GClass2176(descriptor.OperationId, this.GClass2100_0, this.Profile.Notes, descriptor.Index, descriptor.Note);
        }

        public GStruct266<GClass2173> ToDeleteNoteOperation(GClass1321 descriptor)
        {
            return new GClass2173(descriptor.OperationId, this.GClass2100_0, this.Profile.Notes, descriptor.Index);
        }

        public GStruct266<GClass2179> ToExamineOperation(GClass1296 descriptor)
        {
            // Examine operations return the lookup error unchanged when the item id is unknown.
            GStruct269<Item> result = this.FindItemById(descriptor.ItemId, true, true);
            if (result.Failed)
            {
                return result.Error;
            }
            return new GClass2179(descriptor.OperationId, this.GClass2100_0, this.Profile, result.Value);
        }

        public GStruct266<GClass2178> ToExamineMalfunctionOperation(GClass1297 descriptor)
        {
            GStruct269<Item> result = this.FindItemById(descriptor.ItemId, true, true);
            if (result.Failed)
            {
                return result.Error;
            }
            return new GClass2178(descriptor.OperationId, this.GClass2100_0, this.Profile.Id, result.Value);
        }

        public GStruct266<GClass2177> ToExamineMalfTypeOperation(GClass1298 descriptor)
        {
            GStruct269<Item> result = this.FindItemById(descriptor.ItemId, true, true);
            if (result.Error != null)
            {
                return result.Error;
            }
            return new GClass2177(descriptor.OperationId, this.GClass2100_0, this.Profile.Id, result.Value);
        }

        public GStruct266<GClass2170> ToCheckMagazineOperation(GClass1299 descriptor)
        {
            GStruct269<Item> result = this.FindItemById(descriptor.ItemId, true, true);
            if (result.Failed)
            {
                return result.Error;
            }
            // Checking a magazine passes the descriptor's check status and skill level along with
            // the found item and the profile.
            return new GClass2170(descriptor.OperationId, this.GClass2100_0, descriptor.CheckStatus, descriptor.SkillLevel, result.Value, this.Profile);
        }

        private GStruct266<GClass2169> ToBindOperation(GClass1300 descriptor)
        {
            GStruct269<Item> result = this.FindItemById(descriptor.ItemId, true, true);
            if (result.Failed)
            {
                return result.Error;
            }
            return new GClass2169(descriptor.OperationId, this.GClass2100_0, result.Value, descriptor.Index);
        }

        private GStruct266<GClass2200> ToUnbindOperation(GClass1301 descriptor)
        {
            GStruct269<Item> result = this.FindItemById(descriptor.ItemId, true, true);
            if (result.Failed)
            {
                return result.Error;
            }
            return new GClass2200(descriptor.OperationId, this.GClass2100_0, result.Value, descriptor.Index, true);
        }

        private GStruct266<GClass2182> ToTraderItemsOperation(GClass1302 descriptor)
        {
            // Trader items come straight from the descriptor; no item lookup is done.
            return new GClass2182(descriptor.OperationId, this.GClass2100_0, descriptor.Items, descriptor.TraderId);
        }

        public GStruct265 ToInventoryOperation(GClass1290 descriptor)
        {
            // Type tests run in this order and the first match wins, so a descriptor whose type
            // derives from one tested earlier is handled by the earlier branch.
            if (descriptor is GClass1291 addDescriptor)
            {
                return this.ToAddOperation(addDescriptor);
            }
            if (descriptor is GClass1293 loadMagDescriptor)
            {
                return this.ToLoadMagOperation(loadMagDescriptor);
            }
            if (descriptor is GClass1294 unloadMagDescriptor)
            {
                return this.ToUnloadMagOperation(unloadMagDescriptor);
            }
            if (descriptor is GClass1295 removeDescriptor)
            {
                return this.ToRemoveOperation(removeDescriptor);
            }
            if (descriptor is GClass1303 moveDescriptor)
            {
                return this.ToMoveOperation(moveDescriptor);
            }
            if (descriptor is GClass1304 moveAllDescriptor)
            {
                return this.ToMoveAllOperation(moveAllDescriptor);
            }
            if (descriptor is GClass1305 splitDescriptor)
            {
                return this.ToSplitOperation(splitDescriptor);
            }
            if (descriptor is GClass1306 mergeDescriptor)
            {
                return this.ToMergeOperation(mergeDescriptor);
            }
            if (descriptor is GClass1307 transferDescriptor)
            {
                return this.ToTransferOperation(transferDescriptor);
            }
            if (descriptor is GClass1308 swapDescriptor)
            {
                return this.ToSwapOperation(swapDescriptor);
            }
            if (descriptor is GClass1309 throwDescriptor)
            {
                return this.ToThrowOperation(throwDescriptor);
            }
            if (descriptor is GClass1310 toggleDescriptor)
            {
                return this.ToToggleOperation(toggleDescriptor);
            }
            if (descriptor is GClass1311 foldDescriptor)
            {
                return this.ToFoldOperation(foldDescriptor);
            }
            if (descriptor is GClass1312 shotDescriptor)
            {
                return this.ToShotOperation(shotDescriptor);
            }
            if (descriptor is GClass1314 applyKeyDescriptor)
            {
                return this.ToApplyKeyOperation(applyKeyDescriptor);
            }
            if (descriptor is GClass1316 createMapMarkerDescriptor)
            {
                return this.ToCreateMapMarkerOperation(createMapMarkerDescriptor);
            }
            if (descriptor is GClass1317 editMapMarkerDescriptor)
            {
                return this.ToEditMapMarkerOperation(editMapMarkerDescriptor);
            }
            if (descriptor is GClass1318 deleteMapMarkerDescriptor)
            {
                return this.ToDeleteMapMarkerOperation(deleteMapMarkerDescriptor);
            }
            if (descriptor is GClass1319 addNoteDescriptor)
            {
                return this.ToAddNoteOperation(addNoteDescriptor);
            }
            if (descriptor is GClass1320 editNoteDescriptor)
            {
                return this.ToEditNoteOperation(editNoteDescriptor);
            }
            if (descriptor is GClass1321 deleteNoteDescriptor)
            {
                return this.ToDeleteNoteOperation(deleteNoteDescriptor);
            }
            if (descriptor is GClass1296 examineDescriptor)
            {
                return this.ToExamineOperation(examineDescriptor);
            }
            if (descriptor is GClass1297 examineMalfunctionDescriptor)
            {
                return this.ToExamineMalfunctionOperation(examineMalfunctionDescriptor);
            }
            if (descriptor is GClass1298 examineMalfTypeDescriptor)
            {
                return this.ToExamineMalfTypeOperation(examineMalfTypeDescriptor);
            }
            if (descriptor is GClass1299 checkMagazineDescriptor)
            {
                return this.ToCheckMagazineOperation(checkMagazineDescriptor);
            }
            if (descriptor is GClass1300 bindDescriptor)
            {
                return this.ToBindOperation(bindDescriptor);
            }
            if (descriptor is GClass1301 unbindDescriptor)
            {
                return this.ToUnbindOperation(unbindDescriptor);
            }
            if (descriptor is GClass1302 traderItemsDescriptor)
            {
                return this.ToTraderItemsOperation(traderItemsDescriptor);
            }
            if (descriptor is GClass1313 setupItemDescriptor)
            {
                return this.ToSetupItemOperation(setupItemDescriptor);
            }
            if (descriptor is GClass1322 tagDescriptor)
            {
                return this.ToTagOperation(tagDescriptor);
            }
            if (descriptor is GClass1323 stationaryDescriptor)
            {
                return this.ToStationaryOperation(stationaryDescriptor);
            }
            if (descriptor is GClass1324 weaponRechamberDescriptor)
            {
                return this.ToWeaponRechamberOperation(weaponRechamberDescriptor);
            }
            // Reached for any type not listed above; a null descriptor fails every test, so
            // GetType then throws NullReferenceException instead.
            throw new GException4("Inventory operation of unknown type: " + descriptor.GetType());
        }
    }
}
