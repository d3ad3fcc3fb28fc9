/*
 * Ties the player's movement-state changes to pedometer distances, skill progress and leg and
 * wound damage, and tears the player down on Dispose. It keeps MovementContext.Platform and each
 * platform's Passengers list in step through Board and GetOff, and Dispose leaves any current
 * platform through GetOff. It also holds skill callbacks, a grass connector that is attached and
 * removed, and error classes whose ToString text becomes callback failure messages. The nested
 * inventory controller refuses network transactions once the player is dead, runs timed magazine
 * checks, and routes item transfers through the player's hands.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Comfort.Common;
using EFT.EnvironmentEffect;
using EFT.Interactive;
using EFT.InventoryLogic;
using EFT.UI;
using JetBrains.Annotations;
using Newtonsoft.Json;
using UnityEngine;

namespace EFT
{
	public partial class Player : MonoBehaviour, GInterface87, IAIDetails, GInterface76, GInterface75, GInterface74, Dissonance.IDissonancePlayer, global::EFT.MovingPlatforms.MovingPlatform.GInterface245
	{
		/// <summary>
		/// Takes the state being left and the state being entered. The first switch handles the new
		/// state: it sets the grounded ray length and places a pedometer mark. The second switch
		/// reads the distance since the mark of the old state and credits it to a skill. Example: a
		/// player sprints 30 units and stops while grounded, so StaminaAction gets 30 and the wound
		/// relapse gets 3.
		/// </summary>
		private void method_80(EPlayerState previousState, EPlayerState nextState)
		{
			// Set before any mark is made, so the pedometer's state matches the marks placed
			// below.
			this.Pedometer.CurrentState = nextState;
			switch (nextState)
			{
			// Each entered state sets its own ray length; states not listed keep the previous
			// value and place no mark.
			case EPlayerState.ProneMove:
				this.MovementContext.CheckGroundedRayDistance = 0.08f;
				this.Pedometer.MakeMark(EPlayerState.ProneMove);
				break;
			case EPlayerState.Run:
				this.MovementContext.CheckGroundedRayDistance = 0.08f;
				this.Pedometer.MakeMark(EPlayerState.Run);
				break;
			case EPlayerState.Sprint:
				this.MovementContext.CheckGroundedRayDistance = 0.15f;
				this.Pedometer.MakeMark(EPlayerState.Sprint);
				// Sprinting with either leg damaged starts the self-damage coroutine each time
				// Sprint is entered.
				if (this.MovementContext.PhysicalConditionIs(EPhysicalCondition.LeftLegDamaged) || this.MovementContext.PhysicalConditionIs(EPhysicalCondition.RightLegDamaged))
				{
					this.StartInflictSelfDamageCoroutine();
				}
				break;
			case EPlayerState.Jump:
			{
				this.MovementContext.CheckGroundedRayDistance = 0.03f;
				// Taking off for a jump relapses wounds by 1 on Common; with no active health
				// controller this is skipped.
				this.ActiveHealthController?.DoWoundRelapse(1f, EBodyPart.Common);
				break;
			}
			}
			switch (previousState)
			{
			case EPlayerState.ProneMove:
				// Leaving a movement state while airborne returns early, so the distance is not
				// credited to any skill.
				if (!this.MovementContext.IsGrounded)
				{
					return;
				}
				// The prone distance is read inside the delegate, so it is taken whenever
				// ExecuteSkill runs it; Run and Sprint read theirs first and capture the value.
				this.ExecuteSkill(delegate()
				{
					this.Skills.ProneAction.Complete(this.Pedometer.GetDistanceFromMark(EPlayerState.ProneMove));
				});
				return;
			case EPlayerState.Run:
			{
				if (!this.MovementContext.IsGrounded)
				{
					return;
				}
				float distance = this.Pedometer.GetDistanceFromMark(EPlayerState.Run);
				this.ExecuteSkill(delegate()
				{
					this.Skills.EnduranceAction.Complete(distance);
				});
				return;
			}
			case EPlayerState.Sprint:
			{
				if (!this.MovementContext.IsGrounded)
				{
					return;
				}
				float distance = this.Pedometer.GetDistanceFromMark(EPlayerState.Sprint);
				this.ExecuteSkill(delegate()
				{
					this.Skills.StaminaAction.Complete(distance);
				});
				// Wound relapse scales with sprint distance: 25 units sprinted gives 2.5.
				this.ActiveHealthController?.DoWoundRelapse(distance / 10f, EBodyPart.Common);
				return;
			}
			case EPlayerState.Jump:
			{
				// On landing, each damaged leg takes 3 fall damage; legHurt records whether either
				// leg did.
				bool legHurt = false;
				if (this.MovementContext.PhysicalConditionIs(EPhysicalCondition.LeftLegDamaged))
				{
					this.ActiveHealthController?.ApplyDamage(EBodyPart.LeftLeg, 3f, GClass1838.FallDamage);
					legHurt = true;
				}
				if (this.MovementContext.PhysicalConditionIs(EPhysicalCondition.RightLegDamaged))
				{
					this.ActiveHealthController?.ApplyDamage(EBodyPart.RightLeg, 3f, GClass1838.FallDamage);
					legHurt = true;
				}
				// The pain phrase is spoken only by a non-AI player who is hurt and not on
				// painkillers.
				if (legHurt && !this.MovementContext.PhysicalConditionIs(EPhysicalCondition.OnPainkillers) && !this.IsAI)
				{
					this.Say(EPhraseTrigger.OnBeingHurt, true, 0f, default(ETagStatus), 100, false);
				}
				break;
			}
			default:
				return;
			}
		}

		/// <summary>
		/// Empty hooks that subclasses can override to react to skill and mastering changes.
		/// </summary>
		protected virtual void OnSkillLevelChanged(GClass1462 skill)
		{
		}

		protected virtual void OnSkillExperienceChanged(GClass1462 skill)
		{
		}

		protected virtual void OnWeaponMastered(GClass1463 masterSkill)
		{
		}

		protected virtual void OnMasteringExperienceChanged(GClass1463 masterSkill)
		{
		}

		/// <summary>
		/// Forwards the visit to action_14's subscribers; with none attached nothing happens.
		/// </summary>
		public void SpecialPlaceVisited(string id, int experience)
		{
			this.action_14?.Invoke(id, experience);
		}

		public bool IsYourPlayer
		{
			get
			{
				return this.bool_25;
			}
			set
			{
				this.bool_25 = value;
			}
		}

		/// <summary>
		/// renderer_0 starts as an empty array, so until it is filled this toggles nothing.
		/// </summary>
		public void SwitchRenderer(bool @switch)
		{
			foreach (Renderer renderer in this.renderer_0)
			{
				renderer.enabled = @switch;
			}
		}

		/// <summary>
		/// Adds a grass connector component to this game object and binds it to this player.
		/// </summary>
		private void method_82()
		{
			this._grassConnector = base.gameObject.AddComponent<PlayerToGrassConnector>();
			this._grassConnector.Init(this);
		}

		/// <summary>
		/// Detaches the connector from this player before destroying the component; without a
		/// connector it returns.
		/// </summary>
		private void method_83()
		{
			if (this._grassConnector == null)
			{
				return;
			}
			this._grassConnector.Remove(this);
			UnityEngine.Object.Destroy(this._grassConnector);
		}

		/// <summary>
		/// The error flag on Obsolete makes any use of this hidden transform fail to compile, so
		/// callers must use Transform.
		/// </summary>
		[Obsolete("Use Player.Transform instead!", true)]
		public new Transform transform
		{
			get
			{
				return base.transform;
			}
		}

		/// <summary>
		/// Resets height interpolation, float_5 and the flying state after the jump, so no motion
		/// carries over from the old position. The environment is refreshed only when an
		/// EnvironmentManager instance exists.
		/// </summary>
		public virtual void Teleport(Vector3 position, bool onServerToo = false)
		{
			this.Transform.position = position;
			this.ResetHeightInterpolation();
			this.float_5 = 0f;
			this.MovementContext.ResetFlying();
			if (EnvironmentManager.Instance)
			{
				EnvironmentManager.Instance.UpdateEnvironmentForPlayer(this);
			}
		}

		/// <summary>
		/// Awareness holds an expiry time, and Max only moves it later. Example: at Time.time 100
		/// with Awareness 103, a call with 5 gives 105; with Awareness at 110 it stays 110.
		/// </summary>
		public void IncreaseAwareness(float aware = 5f)
		{
			this.Awareness = Mathf.Max(this.Awareness, Time.time + aware);
		}

		public virtual void Sleep(bool value)
		{
		}

		public bool HasBodyPartCollider(Collider collider)
		{
			return this.PlayerBones.BodyPartCollidersHashSet.Contains(collider);
		}

		/// <summary>
		/// Teardown runs in order: the quest controller, then the world and speaker group, then the
		/// action_6 subscribers, body, physical state, hands, movement and platform, then
		/// gdelegate35_0 with this player, and the composite disposables last. action_6 is cleared
		/// after it fires, so a second Dispose fires it no more.
		/// </summary>
		public virtual void Dispose()
		{
			this._questController?.Dispose();
			this._questController = null;
			if (Singleton<GameWorld>.Instantiated)
			{
				GameWorld instance = Singleton<GameWorld>.Instance;
				instance.UnregisterPlayer(this);
				if (instance.SpeakerManager != null)
				{
					instance.SpeakerManager.RemoveFromGroup(this);
				}
			}
			this.action_6?.Invoke();
			this.action_6 = null;
			// The body is disposed only when there is no Corpse.
			if (this._playerBody != null && this.Corpse == null)
			{
				this._playerBody.Dispose();
				this._playerBody = null;
			}
			this.Physical?.Unsubscribe();
			if (this.HandsController != null)
			{
				// The controller is kept in a local because method_84 clears the field, and the
				// component still has to be destroyed.
				Player.AbstractHandsController handsController = this.HandsController;
				this.method_84();
				UnityEngine.Object.Destroy(handsController);
			}
			this.MovementContext?.Dispose();
			if (this.ExfiltrationPoint != null)
			{
				this.ExfiltrationPoint.Entered.Remove(this);
			}
			if (this.MovementContext != null && this.MovementContext.Platform != null)
			{
				this.GetOff(this.MovementContext.Platform);
			}
			this.gdelegate35_0?.Invoke(this);
			this.CompositeDisposable.Dispose();
		}

		/// <summary>
		/// Calls Destroy on the hands controller and clears the field; with no controller it does
		/// nothing.
		/// </summary>
		private void method_84()
		{
			if (this._handsController == null)
			{
				return;
			}
			this._handsController.Destroy();
			this._handsController = null;
		}

		/// <summary>
		/// Leaves any other current platform first, so this path keeps the player on one platform
		/// at a time. The Contains check keeps Passengers free of duplicates, so boarding the same
		/// platform twice has the effect of boarding once.
		/// </summary>
		public void Board(global::EFT.MovingPlatforms.MovingPlatform platform)
		{
			if (this.MovementContext.Platform != null && this.MovementContext.Platform != platform)
			{
				this.GetOff(this.MovementContext.Platform);
			}
			if (!platform.Passengers.Contains(this))
			{
				platform.Passengers.Add(this);
			}
			this.MovementContext.Platform = platform;
		}

		/// <summary>
		/// Acts only when the given platform is the current one; for any other platform Passengers
		/// is left as it is.
		/// </summary>
		public void GetOff(global::EFT.MovingPlatforms.MovingPlatform platform)
		{
			if (this.MovementContext.Platform != platform)
			{
				return;
			}
			platform.Passengers.Remove(this);
			this.MovementContext.Platform = null;
		}

		protected readonly Dictionary<Player.EMouseSensitivityModifier, float> _mouseSensitivityModifiers = GClass744<Player.EMouseSensitivityModifier>.GetDictWith<float>();

		private Vector2 vector2_0 = Player.GClass1325.STAND_POSE_ROTATION_PITCH_RANGE;

		private Vector2 vector2_1 = Player.GClass1325.STAND_POSE_ROTATION_PITCH_RANGE;

		public float PoseMemo = 1f;

		private float float_3 = 0.5f;

		public float HeightSmoothTime = 0.066f;

		public float RibcageScaleCurrent = 1f;

		public float RibcageScaleCurrentTarget = 1f;

		public Vector2 UtilityLayerRange = new Vector2(0.5f, 0.2f);

		public float UtilityLayerLerpSpeed = 3f;

		public Player.ValueBlender LMarkerRawBlender = new Player.ValueBlender(0.0f)
		{
			Speed = 4f,
			Target = 0f
		};

		public Player.ValueBlender LayerWeight = new Player.ValueBlender(0f)
		{
			Speed = 4f
		};

		public readonly Player.BetterValueBlender ThirdIkWeight = new Player.BetterValueBlender
		{
			Speed = 3f
		};

		private float float_9 = 1f;

		private float float_11 = 0.6f;

		private bool bool_5 = true;

		private readonly Transform[] transform_0 = new Transform[2];

		private readonly Transform[] transform_1 = new Transform[2];

		private Transform[] transform_2 = new Transform[2];

		private Transform[] transform_6 = new Transform[3];

		private Transform[] transform_7 = new Transform[3];

		private readonly List<GStruct50> list_0 = new List<GStruct50>(10);

		[NonSerialized]
		public GClass2541 PointOfViewChanged = new GClass2541();

		public readonly Player.ValueBlender AuthorityBlender = new Player.ValueBlender(0f)
		{
			Speed = 4f,
			Target = 0f
		};

		public readonly Player.ValueBlender GrounderBlender = new Player.ValueBlender(0f)
		{
			Speed = 4f,
			Target = 0f
		};

		public float VerticalSoundFactor = 1f;

		protected readonly Vector3 SpeechLocalPosition = new Vector3(0f, 1.2f, 0f);

		private List<BetterPropagationVolume> list_1 = new List<BetterPropagationVolume>();

		private List<BetterPropagationVolume> list_2 = new List<BetterPropagationVolume>();

		private float float_30 = 80f;

		private float float_31 = 60f;

		private float float_32 = 40f;

		private float float_33 = 40f;

		private float float_34 = 30f;

		private float float_38 = 0.6f;

		/// <summary>
		/// The four weapon slots: both primary weapons, the holster and the scabbard.
		/// </summary>
		private readonly EquipmentSlot[] equipmentSlot_0 = new EquipmentSlot[]
		{
			EquipmentSlot.FirstPrimaryWeapon,
			EquipmentSlot.SecondPrimaryWeapon,
			EquipmentSlot.Holster,
			EquipmentSlot.Scabbard
		};

		public List<string> TriggerZones = new List<string>();

		[NonSerialized]
		public GClass2541 OnExitTriggerVisited = new GClass2541();

		public BindableState<bool> InteractingWithExfiltrationPoint = new BindableState<bool>();

		[GAttribute10(typeof(Player.EAnimatorMask))]
		public Player.EAnimatorMask EnabledAnimators = Player.EnabledAnimatorsPlayerDefault;

		private float float_42 = 1f;

		private Renderer[] renderer_0 = Array.Empty<Renderer>();

		private readonly BindableState<EFT.InventoryLogic.Item> gclass2555_0 = new BindableState<EFT.InventoryLogic.Item>();

		protected readonly GClass742 CompositeDisposable = new GClass742();

		/// <summary>
		/// Cleared by method_93 when the gestures dropdown opens and set again by method_95.
		/// </summary>
		private bool bool_18 = true;

		private GClass2253 gclass2253_0 = new GClass2253(0);

		/// <summary>
		/// Starts as the single static delegate shared by all players.
		/// </summary>
		private Player.GDelegate28 gdelegate28_1 = Player.gdelegate28_0;

		private WaitForFixedUpdate waitForFixedUpdate_0 = new WaitForFixedUpdate();

		protected readonly List<ArmorComponent> _preAllocatedArmorComponents = new List<ArmorComponent>(10);

		/// <summary>
		/// A two-second span.
		/// </summary>
		protected static readonly TimeSpan HearingDetectionTime = TimeSpan.FromSeconds(2.0);

		private static readonly Player.GDelegate28 gdelegate28_0 = new Player.GDelegate28(Player.Class840.class840_0.method_18);

		private void method_85(int i)
		{
			this.ProceduralWeaponAnimation.Pose = i;
		}

		/// <summary>
		/// Returns the signed angle in degrees, about the up axis, from the level's north vector to
		/// the facing given by Yaw, truncated to int. Example: with north along +z, a yaw of 90
		/// faces +x and gives 90, and 45.7 becomes 45.
		/// </summary>
		private int method_86()
		{
			return (int)Vector3.SignedAngle(Singleton<LevelSettings>.Instance.NorthVector, Quaternion.Euler(0f, this.MovementContext.Yaw, 0f) * Vector3.forward, Vector3.up);
		}

		/// <summary>
		/// Mutes the audio source when enable is false; with no source it does nothing.
		/// </summary>
		private void method_87(bool enable)
		{
			if (this.audioSource_0 != null)
			{
				this.audioSource_0.mute = !enable;
			}
		}

		/// <summary>
		/// Releases the nested step sound source and drops the reference.
		/// </summary>
		private void method_88()
		{
			this.NestedStepSoundSource.Release();
			this.NestedStepSoundSource = null;
		}

		/// <summary>
		/// Builds an empty hands controller for this player through EmptyHandsController's static
		/// factory.
		/// </summary>
		private Player.EmptyHandsController method_89()
		{
			return Player.EmptyHandsController.smethod_5<Player.EmptyHandsController>(this);
		}

		/// <summary>
		/// The skill callbacks below each credit one unit to their skill, apart from OnlineAction.
		/// </summary>
		private void method_90()
		{
			this.Skills.LowHPDuration.Complete(1f);
		}

		private void method_91()
		{
			this.Skills.StimulatorNegativeBuff.Begin();
		}

		private void method_92()
		{
			this.Skills.StimulatorNegativeBuff.Complete(1f);
		}

		/// <summary>
		/// Clears bool_18 and opens the gestures dropdown; method_95 sets the flag back.
		/// </summary>
		private void method_93()
		{
			this.bool_18 = false;
			MonoBehaviourSingleton<GameUI>.Instance.GesturesQuickPanel.ShowDropdown();
		}

		private void method_94(EPhraseTrigger trigger)
		{
			this.Say(trigger, true, 0f, default(ETagStatus), 100, false);
		}

		private void method_95()
		{
			this.bool_18 = true;
		}

		private void method_96()
		{
			this.Skills.LowHPDuration.Complete(1f);
		}

		/// <summary>
		/// Credits the session length in hours: a session of 90 minutes adds 1.5.
		/// </summary>
		private void method_97()
		{
			this.Skills.OnlineAction.Complete((float)this.StatisticsManager.CurrentSessionLength.TotalHours);
		}

		private void method_98()
		{
			this.Skills.Dehydration.Complete(1f);
		}

		private void method_99()
		{
			this.Skills.Exhaustion.Complete(1f);
		}

		private void method_100()
		{
			this.Skills.SearchAction.Complete(1f);
		}

		private void method_101()
		{
			this.Skills.MagazineCheckAction.Complete(1f);
		}

		private void method_102()
		{
			this.Skills.UniqueLoot.Complete(1f);
		}

		public class GClass2469 : GClass2458
		{
		}

		/// <summary>
		/// Error for a missing item controller; its ToString text carries the id that was looked
		/// up.
		/// </summary>
		public class GClass2470 : Player.GClass2469
		{
			public GClass2470(string itemControllerId)
			{
				this.ItemControllerId = itemControllerId;
			}

			public override string ToString()
			{
				return "Could not find item controller with id: " + this.ItemControllerId;
			}

			public readonly string ItemControllerId;
		}

		public class GClass2471 : GClass2458
		{
			public GClass2471(EFT.InventoryLogic.Item item, Type componentType)
			{
				this.Item = item;
				this.ComponentType = componentType;
			}

			public override string ToString()
			{
				return this.Item + " doesn't have components of type " + this.ComponentType.Name;
			}

			public readonly EFT.InventoryLogic.Item Item;

			public readonly Type ComponentType;
		}

		public class GClass2472 : GClass2458
		{
			public GClass2472(EFT.InventoryLogic.Item item, ItemAddress itemAddress)
			{
				this.Item = item;
				this.ItemAddress = itemAddress;
			}

			/// <summary>
			/// The message names both the expected address and the item's actual parent.
			/// </summary>
			public override string ToString()
			{
				return this.Item + " is not located at " + this.ItemAddress + ". It's at " + this.Item.Parent;
			}

			public readonly EFT.InventoryLogic.Item Item;

			public readonly ItemAddress ItemAddress;
		}

		public class GClass2473 : GClass2458
		{
			public GClass2473(GClass2093 component, bool value)
			{
				this.Component = component;
				this.Value = value;
			}

			public override string ToString()
			{
				return this.Component.GetType().Name + " of " + this.Component.Item + " is already in state " + this.Value.ToString();
			}

			public readonly GClass2093 Component;

			public readonly bool Value;
		}

		protected internal partial class PlayerInventoryController : GClass2100
		{
			/// <summary>
			/// Only a live player runs the base transaction; for a dead one a failed task with
			/// "Player is dead" is returned at once.
			/// </summary>
			public override Task<Comfort.Common.IResult> TryRunNetworkTransaction(GStruct267 operationResult, Comfort.Common.Callback callback = null)
			{
				if (this.player_0.HealthController.IsAlive)
				{
					return base.TryRunNetworkTransaction(operationResult, callback);
				}
				TaskCompletionSource<Comfort.Common.IResult> deadResult = new TaskCompletionSource<Comfort.Common.IResult>();
				Comfort.Common.AsyncExtensions.Fail(deadResult, "Player is dead", 0);
				return deadResult.Task;
			}

			/// <summary>
			/// Binds the root item, the optional quest stash and raid items, and the stash to
			/// addresses owned by this controller; the optional ones are skipped when null.
			/// </summary>
			internal PlayerInventoryController(Player player, Profile profile, int idGeneratorId, bool examined) : base(profile, idGeneratorId, examined)
			{
				this.player_0 = player;
				this.RootItem.CurrentAddress = new GClass2104(this);
				if (this.QuestStashItem != null)
				{
					this.QuestStashItem.CurrentAddress = new GClass2104(this);
				}
				if (this.QuestRaidItem != null)
				{
					this.QuestRaidItem.CurrentAddress = new GClass2104(this);
				}
				if (this.Inventory.Stash != null)
				{
					this.Inventory.Stash.CurrentAddress = new GClass2104(this);
				}
			}

			/// <summary>
			/// Null whenever the player has no hands controller.
			/// </summary>
			public override EFT.InventoryLogic.Item ItemInHands
			{
				get
				{
					if (this.player_0.HandsController == null)
					{
						return null;
					}
					return this.player_0.HandsController.Item;
				}
			}

			/// <summary>
			/// Any status other than Idle reads as locked, and setting false always writes Idle.
			/// UpdateLockedStatus runs after each write.
			/// </summary>
			public override bool Locked
			{
				get
				{
					return this.player_0.EProcessStatus_0 != Player.EProcessStatus.Idle;
				}
				set
				{
					this.player_0.EProcessStatus_0 = (value ? Player.EProcessStatus.Locked : Player.EProcessStatus.Idle);
					base.UpdateLockedStatus();
				}
			}

			/// <summary>
			/// A failed ownership check fails the callback with the error's text. Otherwise
			/// method_30 takes the item out of the hands if needed.
			/// </summary>
			protected override void OutProcess(GClass2097 executor, EFT.InventoryLogic.Item item, ItemAddress from, ItemAddress to, GInterface235 operation, Comfort.Common.Callback callback)
			{
				GClass2458 error;
				if (!executor.CheckTransferOwners(item, to, out error))
				{
					Comfort.Common.CallbackExtensions.Fail(callback, error.ToString());
					return;
				}
				this.method_30(item, from, to, operation, callback);
			}

			/// <summary>
			/// When the transfer did not succeed, the callback is reported as succeeded with no
			/// further work. The loot statistic is recorded right after TrySetInHands is started,
			/// not when it finishes.
			/// </summary>
			protected override void InProcess(GClass2097 executor, EFT.InventoryLogic.Item item, ItemAddress to, bool succeed, GInterface235 operation, Comfort.Common.Callback callback)
			{
				if (!succeed)
				{
					Comfort.Common.CallbackExtensions.Succeed(callback);
					return;
				}
				GClass2458 error;
				if (!executor.CheckTransferOwners(item, to, out error))
				{
					Comfort.Common.CallbackExtensions.Fail(callback, error.ToString());
					return;
				}
				this.method_29(item, to, operation, callback);
				this.player_0.StatisticsManager.OnGrabLoot(item);
			}

			public void SetNextProcessLocked(bool status)
			{
				this.bool_4 = status;
			}

			/// <summary>
			/// Stops any pending processes first, then derives the check time. Example: a base time
			/// of 10, a skill of 20 and a modifier of 5 give 10*(100-20+5)/100 = 8.5. The owner is
			/// told of the check, and class723_0 holds it until it proceeds.
			/// </summary>
			public override void InventoryCheckMagazine(GClass2026 magazine, bool notify)
			{
				Player.PlayerInventoryController.Class732 checkState = new Player.PlayerInventoryController.Class732();
				checkState.playerInventoryController_0 = this;
				checkState.magazine = magazine;
				checkState.notify = notify;
				this.StopProcesses();
				checkState.speed = (Comfort.Common.Singleton<GClass1103>.Instance.BaseCheckTime * (100f - this.Profile.Skills.MagDrillsInventoryCheckSpeed + checkState.magazine.CheckTimeModifier)) / 100f;
				Debug.Log("<color=cyan>Perform CHECK with speed (" + checkState.speed.ToString() + ")</color>");
				GClass1855.GetOwner(checkState.magazine.Parent).RaiseInventoryCheckMagazine(checkState.magazine, checkState.speed, true);
				this.class723_0 = new Player.PlayerInventoryController.Class723(checkState.magazine, checkState.speed, new Comfort.Common.Callback(checkState.method_0));
			}

			public override void StrictCheckMagazine(GClass2026 magazine, bool status, int skill = 0, bool notify = false, bool useOperation = true)
			{
				if (status)
				{
					// An empty or full magazine leaves no doubt about its count, so its check
					// level is forced to 2. Example: 0 of 30 rounds gives level 2.
					if (magazine.Count <= 0 || magazine.Count >= magazine.MaxCount)
					{
						skill = 2;
					}
					// The notice is sent only the first time a magazine enters CheckedMagazines.
					if (notify && !this.Profile.CheckedMagazines.ContainsKey(magazine.Id))
					{
						base.NotifyMagazineChecked(magazine.ShortName);
					}
				}
				this.method_25(magazine, status, skill, useOperation, true);
			}

			/// <summary>
			/// Proceeds the two kinds of pending process that are present.
			/// </summary>
			public override void StopProcesses()
			{
				this.interface8_0?.Proceed(true);
				this.class723_0?.Proceed();
			}

			private void method_27(EFT.InventoryLogic.Item magazineOrAmmo)
			{
				this.interface8_0?.TryProceedForItem(magazineOrAmmo);
			}

			private void method_28([CanBeNull] GClass2026 magazine)
			{
				this.class723_0?.TryProceedForItem(magazine);
			}

			/// <summary>
			/// Before the throw, any pending check or load on the weapon's magazine or on magazines
			/// and ammo nested in the item is proceeded. The weapon's current magazine is also
			/// marked unchecked. The operation id is the current ushort_0, which is then
			/// incremented.
			/// </summary>
			public override void ThrowItem(EFT.InventoryLogic.Item item, Comfort.Common.Callback callback = null, bool downDirection = false)
			{
				Weapon weapon = item as Weapon;
				if (weapon != null)
				{
					this.CheckChamber(weapon, false);
					GClass2026 currentMagazine = weapon.GetCurrentMagazine();
					if (currentMagazine != null)
					{
						this.StrictCheckMagazine(currentMagazine, false, 0, false, true);
						this.method_28(currentMagazine);
						this.method_27(currentMagazine);
					}
				}
				IContainerCollection containerCollection = item as IContainerCollection;
				if (containerCollection != null)
				{
					foreach (EFT.InventoryLogic.Item nestedItem in GClass2088.GetAllItemsFromCollection(containerCollection, null))
					{
						GClass2026 magazine;
						if ((magazine = (nestedItem as GClass2026)) != null)
						{
							this.method_28(magazine);
							this.method_27(magazine);
						}
						BulletClass ammo;
						if ((ammo = (nestedItem as BulletClass)) != null)
						{
							this.method_27(ammo);
						}
					}
				}
				this.Execute(new Class1773(this.ushort_0++, this, item, this.player_0, downDirection), callback);
			}

			protected override GClass2198 ToggleItem(TogglableComponent togglable)
			{
				// The custom toggle runs only with no active GInterface189 effect and more than 2
				// seconds since the last toggle, and it records the new time. Otherwise the base
				// operation is used.
				if (this.player_0.HealthController.FindActiveEffect<GInterface189>(EBodyPart.Common) == null && Time.time - togglable.LastToggleTime > 2f)
				{
					togglable.LastToggleTime = Time.time;
					return new Class1774(this.ushort_0++, this, togglable, this.player_0);
				}
				return base.ToggleItem(togglable);
			}

			public override void SetupItem(EFT.InventoryLogic.Item item, string zone, Vector3 position, Quaternion rotation, float setupTime, Comfort.Common.Callback callback = null)
			{
				this.Execute(new GClass2191(this.ushort_0++, this, item, zone, position, rotation, this.player_0, setupTime), callback);
			}

			/// <summary>
			/// Empty or full magazines are marked checked at level 2 when not already checked. A
			/// partly filled magazine is unmarked only when allowUncheck is set and it was marked.
			/// Example: 10 of 30 rounds, checked, with allowUncheck gets unchecked. The callback
			/// always runs at the end.
			/// </summary>
			public override void CheckMagazineAmmoDepend(GClass2026 magazine, System.Action callback, bool useOperation, bool allowUncheck = false)
			{
				if (magazine.Count <= 0 || magazine.Count >= magazine.MaxCount)
				{
					if (!this.player_0.Profile.CheckedMagazines.ContainsKey(magazine.Id))
					{
						this.StrictCheckMagazine(magazine, true, 2, false, useOperation);
					}
				}
				else if (allowUncheck && this.player_0.Profile.CheckedMagazines.ContainsKey(magazine.Id))
				{
					this.StrictCheckMagazine(magazine, false, 0, false, useOperation);
				}
				callback();
			}

			public override bool CheckItemAction(EFT.InventoryLogic.Item item, ItemAddress location)
			{
				// A blocked inventory refuses every item action before the base check is
				// consulted.
				return !base.IsInventoryBlocked() && base.CheckItemAction(item, location);
			}

			/// <summary>
			/// Wraps the caller's callback in a state object whose method_0 is what TrySetInHands
			/// calls back.
			/// </summary>
			private void method_29(EFT.InventoryLogic.Item item, ItemAddress to, GInterface235 operation, Comfort.Common.Callback callback)
			{
				Player.PlayerInventoryController.Class734 setInHandsState = new Player.PlayerInventoryController.Class734();
				setInHandsState.callback = callback;
				this.player_0.TrySetInHands(item, to, operation, new Comfort.Common.Callback(setInHandsState.method_0));
			}

			private void method_30(EFT.InventoryLogic.Item item, ItemAddress from, ItemAddress to, GInterface235 abstractOperation, Comfort.Common.Callback callback)
			{
				// method_31 picks the item in the hands that this transfer affects, if any. Only
				// then is the player made to remove it, and otherwise the callback succeeds at
				// once.
				EFT.InventoryLogic.Item handsItem = this.method_31(item, to);
				if (handsItem != null)
				{
					this.player_0.TryRemoveFromHands(handsItem, abstractOperation, callback);
					return;
				}
				Comfort.Common.CallbackExtensions.Succeed(callback);
			}

			/// <summary>
			/// Whether an operation may run is left to the player's hands controller.
			/// </summary>
			internal override bool vmethod_0(GClass2164 operation)
			{
				return this.player_0.HandsController.CanExecute(operation);
			}

			internal readonly Player player_0;

			/// <summary>
			/// The pending load-style process that StopProcesses and method_27 proceed.
			/// </summary>
			private Interface8 interface8_0;

			/// <summary>
			/// The pending magazine check created by InventoryCheckMagazine.
			/// </summary>
			private Player.PlayerInventoryController.Class723 class723_0;

			private bool bool_4 = true;
		}
	}
}
