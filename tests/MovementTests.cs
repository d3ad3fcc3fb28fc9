/*
 * Exercises a player's movement controls through their public calls: pose, lean, step, blind fire,
 * moving and rotating, speed and its limits, falls, look, sprint and breath, state transitions,
 * height smoothing and headwear. Each test reads results on the player p or on its movement
 * context c. Tests move the clock by writing Time.time or Time.deltaTime directly, so time-bound
 * effects such as speed limits are checked at once. A new World per class instance gives each test
 * fresh singletons and a new player.
 */
using System;
using Comfort.Common;
using EFT;
using EFT.InventoryLogic;
using UnityEngine;
using Xunit;
using L = EFT.Player.ESpeedLimit;
using M = EFT.Player.EMouseSensitivityModifier;

namespace Player.Tests
{
	public class MovementTests
	{
		/// <summary>
		/// A hands controller that always reports aiming, used to see how aiming changes the
		/// rotation multiplier.
		/// </summary>
		private class AimingHands : EFT.Player.AbstractHandsController
		{
			public override bool IsAiming => true;
		}

		private readonly World w = new World();

		private EFT.Player p => this.w.Player;

		private GClass1397 c => this.p.MovementContext;

		/// <summary>
		/// Forward input, as a stick pushed straight ahead.
		/// </summary>
		private static readonly Vector2 F = new Vector2(0f, 1f);

		[Fact]
		public void ActiveParts()
		{
			var own = p.BodyAnimatorCommon;
			// Activating the spirit alone does not switch the common parts; only the config flag
			// does.
			p.Spirit.IsActive = true;
			Assert.Same(own, p.BodyAnimatorCommon);
			GClass559.Config.UseSpiritPlayer = true;
			Assert.Same(p.Spirit.BodyAnimatorWrapper, p.BodyAnimatorCommon);
			Assert.Same(p.Spirit.CharacterController, p.CharacterControllerCommon);
			var inner = new RuntimeAnimatorController();
			((AnimatorWrapper)p.ArmsAnimatorCommon).runtimeAnimatorController = new AnimatorOverrideController { runtimeAnimatorController = inner };
			// An override controller is unwrapped, so the getter returns the controller it
			// overrides.
			Assert.Same(inner, p.GetArmsAnimatorControllerCommon());
		}

		[Fact]
		public void Sensitivity()
		{
			// Modifiers subtract from 1 per kind: 1 - 0.2 - 0.3 = 0.5. Adding kind 2 a second time
			// does not stack, and removing kind 1 leaves 1 - 0.3 = 0.7.
			p.AddMouseSensitivityModifier((M)1, -0.2f);
			p.AddMouseSensitivityModifier((M)2, -0.3f);
			p.AddMouseSensitivityModifier((M)2, -0.3f);
			Assert.Equal(0.5f, p.GetRotationMultiplier(), 4);
			p.RemoveMouseSensitivityModifier((M)1);
			Assert.Equal(0.7f, p.GetRotationMultiplier(), 4);
			p.HandsController = p.gameObject.AddComponent<AimingHands>();
			// With aiming hands, the same remaining modifier yields 0.5 instead of 0.7.
			Assert.Equal(0.5f, p.GetRotationMultiplier());
		}

		[Fact]
		public void PoseTogglesAndLags()
		{
			p.ChangePose(-0.3f);
			p.CurrentState.ChangePose(-0.4f);
			p.TogglePose();
			// After the two pose changes, a toggle leaves the level at 0.7, and toggling again
			// goes to 0.
			Assert.Equal(0.7f, p.PoseLevel, 4);
			p.TogglePose();
			Assert.Equal(0f, p.PoseLevel);
			// The pose name lags the level: it still reads Stand at level 0 until a ManualUpdate
			// turns it into Duck.
			Assert.Equal(EPlayerPose.Stand, p.Pose);
			c.ManualUpdate(1f);
			Assert.Equal(EPlayerPose.Duck, p.Pose);
			// RestorePose returns to the level held before the toggle, 0.7.
			p.RestorePose();
			Assert.Equal(0.7f, p.PoseLevel, 4);
			p.ToggleProne();
			Assert.Equal(EPlayerPose.Prone, p.Pose);
			// While an animator interaction is on, the prone toggle is ignored and the player
			// stays prone.
			c.IsAnimatorInteractionOn = true;
			p.ToggleProne();
			Assert.True(p.IsInPronePose);
		}

		[Fact]
		public void LeanStepBlindFire()
		{
			p.StartLean(1f);
			// Starting a lean to the same side twice toggles it off, from 5 to 0.
			Assert.Equal(5f, c.Tilt);
			p.StartLean(1f);
			Assert.Equal(0f, c.Tilt);
			p.StartLean(-1f);
			// Stopping a lean to the other side leaves the current lean at -5.
			p.StopLean(1f);
			Assert.Equal(-5f, c.Tilt);
			// A slow lean changes the lean type but not the tilt already set.
			p.SlowLean(-80f);
			Assert.Equal(-5f, c.Tilt);
			Assert.Equal(EFT.Player.LeanType.SlowLean, p.CurrentLeanType);
			p.ToggleStep(1);
			p.ToggleStep(-1);
			p.ReturnFromStep(1);
			// ReturnFromStep with 1 does not undo a step to -1, but toggling -1 again clears it to
			// 0.
			Assert.Equal(-1, c.Step);
			p.ToggleStep(-1);
			Assert.Equal(0, c.Step);
			p.ToggleBlindFire(1f);
			p.ToggleBlindFire(-1f);
			// Blind fire follows the same rule: the last side wins, and a repeat clears it.
			Assert.Equal(-1, c.BlindFire);
			p.ToggleBlindFire(-1f);
			Assert.Equal(0, c.BlindFire);
		}

		[Fact]
		public void MoveAndRotate()
		{
			p.Move(F);
			Assert.Equal(EPlayerState.Run, p.CurrentStateName);
			Assert.Equal(F, p.InputDirection);
			// After 2 of running, stopping reports 2 as MovementIdlingTime.
			Time.time += 2f;
			p.Move(default(Vector2));
			Assert.Equal(EPlayerState.Idle, p.CurrentStateName);
			Assert.Equal(2f, p.MovementIdlingTime, 3);
			p.Rotate(new Vector2(30f, 100f));
			// A pitch of 100 is clamped to 90 by the default limit.
			Assert.Equal(new Vector2(30f, 90f), p.Rotation);
			// With the second argument true, the pitch passes 90 and reaches 190.
			p.Rotate(new Vector2(0f, 100f), true);
			Assert.Equal(190f, p.Pitch);
			var log = new System.IO.StringWriter();
			var console = Console.Out;
			// Console output is captured so the rejection message can be checked, then restored
			// right after the two calls.
			Console.SetOut(log);
			p.Rotate(new Vector2(float.NaN, 1f));
			p.Rotate(new Vector2(1f, float.PositiveInfinity));
			Console.SetOut(console);
			// NaN and infinite deltas are both refused, so the rotation stays at (30, 190).
			Assert.Equal(new Vector2(30f, 190f), p.Rotation);
			Assert.Contains("wrong deltaRotation", log.ToString());
			p.RotationPitchLimit = new Vector2(-10f, 10f);
			// Under a (-10, 10) limit, 190 + 1 is clamped to 10.
			p.Rotate(new Vector2(0f, 1f));
			Assert.Equal(10f, p.Pitch);
		}

		[Fact]
		public void SpeedToggles()
		{
			// ChangeSpeed(-0.4) gives 0.6. The first toggle drops speed to 0, and the second
			// brings back 0.6.
			p.ChangeSpeed(-0.4f);
			p.ToggleSpeed();
			Assert.Equal(0f, p.Speed);
			p.ToggleSpeed();
			Assert.Equal(0.6f, p.Speed, 4);
			float[] got = null;
			p.OnSpeedChangedEvent += (s, m, n) => got = new[] { s, m };
			// An aiming limit of 0.4 caps both the reported speed and the maximum.
			p.AddStateSpeedLimit(0.4f, L.Aiming);
			p.RaiseChangeSpeedEvent();
			Assert.Equal(new[] { 0.4f, 0.4f }, got);
			p.Move(F);
			p.EnableSprint(true);
			// Once sprinting, the event is expected to report 0.6 as the speed despite the 0.4
			// aiming limit.
			p.RaiseChangeSpeedEvent();
			Assert.Equal(0.6f, got[0], 4);
		}

		[Fact]
		public void MaxSpeedIsLowestLimit()
		{
			// The fall limit of 0.5 lasts 2, and the aiming slowdown of 0.7 has no end. The lowest
			// live limit wins: 0.5 first, 0.7 after 3, then 1 once aiming stops.
			p.UpdateSpeedLimit(0.5f, L.Fall, 2f);
			c.SetAimingSlowdown(true, 0.7f);
			Assert.Equal(0.5f, c.MaxSpeed);
			Time.time += 3f;
			Assert.Equal(0.7f, c.MaxSpeed);
			c.SetAimingSlowdown(false, 0.7f);
			Assert.Equal(1f, c.MaxSpeed);
			// A fall limit given without a duration still holds after 100.
			p.UpdateSpeedLimit(0.3f, L.Fall);
			Time.time += 100f;
			Assert.Equal(0.3f, c.MaxSpeed);
		}

		[Fact]
		public void LandingAfterAFall()
		{
			// Falls longer than 1 count, so both drops below exceed the threshold.
			Singleton<GClass1103>.Instance.Inertia.FallThreshold = 1f;
			float max = 0f;
			p.OnSpeedChangedEvent += (s, m, n) => max = m;
			p.Jump();
			// Teleport cancels the fall, so there is no pose inertia and the maximum speed stays
			// 1.
			p.Teleport(new Vector3(0f, -20f, 0f));
			c.ManualUpdate(0.02f);
			Assert.Equal(0f, c.PoseInertia);
			Assert.Equal(1f, max);
			p.Jump();
			// Setting the position directly makes a real drop of 5, from -20 to -25. The World
			// curves turn it into inertia 0.5, a speed limit of 0.6 and a duration of 2.5, so 3
			// later the limit is gone.
			p.Transform.position = new Vector3(0f, -25f, 0f);
			c.ManualUpdate(0.02f);
			Assert.True(c.IsGrounded);
			Assert.Equal(0.5f, c.PoseInertia);
			Assert.Equal(0.6f, max, 4);
			Time.time += 3f;
			Assert.Equal(1f, c.MaxSpeed);
		}

		[Fact]
		public void LookEasesBack()
		{
			p.Look(-20f, 20f);
			Assert.Equal(new Vector3(15f, 20f, 0f), p.ProceduralWeaponAnimation.HeadRotation);
			Time.deltaTime = 1f;
			// With deltaTime 1 and the look reset, two neutral looks bring the head rotation fully
			// back to zero.
			p.ResetLookDirection();
			p.Look(0f, 0f);
			p.Look(0f, 0f);
			Assert.Equal(new Vector3(0f, 0f, 0f), p.ProceduralWeaponAnimation.HeadRotation);
		}

		[Fact]
		public void JumpSprintBreath()
		{
			p.Move(F);
			p.ToggleSprint();
			Assert.Equal(EPlayerState.Sprint, p.CurrentStateName);
			Assert.True(p.Physical.Sprinting && p.IsSprintEnabled);
			p.ToggleSprint();
			Assert.Equal(EPlayerState.Run, p.CurrentStateName);
			p.ToggleHoldingBreath();
			Assert.True(p.Physical.HoldingBreath);
			p.StopHoldingBreath();
			Assert.False(p.Physical.HoldingBreath);
			p.Jump();
			Assert.Equal(EPlayerState.Jump, p.CurrentStateName);
			// Jumping from Run sets the grounded ray distance to 0.03, and one update brings the
			// player back to Run.
			Assert.Equal(0.03f, c.CheckGroundedRayDistance);
			c.ManualUpdate(0.02f);
			Assert.Equal(EPlayerState.Run, p.CurrentStateName);
		}

		[Fact]
		public void StatesFollowInput()
		{
			string seen = "";
			c.OnStateChanged += (from, to) => seen += from + ">" + to + " ";
			p.ToggleProne();
			p.Move(F);
			p.EnableSprint(true);
			p.Jump();
			p.ToggleProne();
			// Jumping from sprint and the second prone toggle add no transition, and Sprint is
			// reached straight from ProneMove.
			Assert.Equal("Idle>ProneIdle ProneIdle>ProneMove ProneMove>Sprint ", seen);
		}

		[Fact]
		public void HeightSmoothing()
		{
			Func<float> offset = () => p.PlayerBones.AnimatedTransform.localPosition.y;
			Time.deltaTime = 1f / 60f;
			// After one update at height 0, a rise of 0.3 shows as a -0.2 offset, and 30 updates
			// at 1/60 bring it back to 0.
			p.Update();
			p.Transform.position = new Vector3(0f, 0.3f, 0f);
			p.Update();
			Assert.Equal(-0.2f, offset());
			for (int i = 0; i < 30; i++)
			{
				p.Update();
			}
			Assert.Equal(0f, offset(), 2);
			p.Transform.position = new Vector3(0f, 0.5f, 0f);
			// With deltaTime 0 a rise is not smoothed, and when prone a drop is not smoothed
			// either.
			Time.deltaTime = 0f;
			p.Update();
			Assert.Equal(0f, offset(), 2);
			p.ToggleProne();
			Time.deltaTime = 1f / 60f;
			p.Transform.position = new Vector3(0f, 0.1f, 0f);
			p.Update();
			Assert.Equal(0f, offset(), 2);
			p.PlayerBones.AnimatedTransform.localPosition = new Vector3(0f, 0.1f, 0f);
			// Teleport zeroes a leftover offset.
			p.Teleport(new Vector3(0f, 3f, 0f));
			Assert.Equal(0f, offset());
		}

		[Fact]
		public void ToggleHeadwear()
		{
			var helmet = new GClass1989("helmet");
			var visor = new TogglableComponent(helmet);
			w.Equipment.GetSlot(EquipmentSlot.Headwear).Add(helmet);
			// The toggle reaches the visor through the helmet placed in the Headwear slot of
			// World's equipment.
			Time.time += 3f;
			p.ToggleHeadwear();
			Assert.True(visor.On);
		}
	}
}
