/*
 * Decides whether a shot malfunctions and which kind, supplies factory methods for hands
 * operations, and keeps derived weapon-handling values in step with skills, arm damage and weapon
 * changes. GetMalfunctionState checks the weapon's permissions and an overheat shortcut first. It
 * then rolls one random number, uses it to pick a malfunction source, and asks
 * GetSpecificMalfunctionVariants for weighted outcomes under that source. WeaponModified and
 * SyncWithCharacterSkills refresh cached state, and RecalculateErgonomic marks both ergonomic
 * holders dirty. BreakLoop fires when the trigger is released or when a malfunction is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Comfort.Common;
using Diz.Jobs;
using Dissonance;
using EFT.Animations;
using EFT.Ballistics;
using EFT.CameraControl;
using EFT.Communications;
using EFT.HealthSystem;
using EFT.Interactive;
using EFT.InventoryLogic;
using EFT.MovingPlatforms;
using EFT.UI;
using EFT.UI.Chat;
using JetBrains.Annotations;
using UnityEngine;
#pragma warning disable CS0169
#pragma warning disable CS0414
#pragma warning disable CS0067
#pragma warning disable CS0108
#pragma warning disable CS1591
namespace EFT
{
	public partial class Player : MonoBehaviour, IDissonancePlayer, IAIDetails, GInterface74, GInterface75, GInterface76, GInterface87, MovingPlatform.GInterface245
	{
		public partial class FirearmController : ItemHandsController, GInterface93, GInterface94, GInterface96, GInterface97
		{
			/// <summary>
			/// Fills result with weight/state pairs for the chosen source, which
			/// GetMalfunctionState passes to GenerateDrop. Feed requires ammo in the magazine, an
			/// inserted magazine and AllowFeed. Jam requires shouldCheckJam. Slide states require
			/// ammo in the magazine.
			/// </summary>
			public void GetSpecificMalfunctionVariants(List<GClass700<Weapon.EMalfunctionState>.GStruct38<float, Weapon.EMalfunctionState>> result, BulletClass ammo, Weapon.EMalfunctionSource malfunctionSource, float weaponDurability, bool hasAmmoInMag, bool isMagazineInserted, bool shouldCheckJam)
			{
				// The caller passes the reused list_1 field, so entries from the previous roll
				// must be dropped first.
				result.Clear();
				GClass1103.GClass1154 malfunction = Singleton<GClass1103>.Instance.Malfunction;
				switch (malfunctionSource)
				{
				case Weapon.EMalfunctionSource.Durability:
					if (hasAmmoInMag && isMagazineInserted && Item.AllowFeed)
					{
						result.Add(new GClass700<Weapon.EMalfunctionState>.GStruct38<float, Weapon.EMalfunctionState>(malfunction.DurFeedWt, Weapon.EMalfunctionState.Feed));
					}
					if (Item.AllowMisfire)
					{
						result.Add(new GClass700<Weapon.EMalfunctionState>.GStruct38<float, Weapon.EMalfunctionState>(malfunction.DurMisfireWt, Weapon.EMalfunctionState.Misfire));
					}
					if (shouldCheckJam && Item.AllowJam)
					{
						result.Add(new GClass700<Weapon.EMalfunctionState>.GStruct38<float, Weapon.EMalfunctionState>(malfunction.DurJamWt, Weapon.EMalfunctionState.Jam));
					}
					if (hasAmmoInMag && Item.AllowSlide)
					{
						result.Add(new GClass700<Weapon.EMalfunctionState>.GStruct38<float, Weapon.EMalfunctionState>(malfunction.DurSoftSlideWt, Weapon.EMalfunctionState.SoftSlide));
					}
					// HardSlide is added only when durability is at most 5, the magazine has ammo
					// and the weapon allows slide; otherwise the case ends here.
					if (!(weaponDurability <= 5f) || !hasAmmoInMag || !Item.AllowSlide)
					{
						break;
					}
					// Weight rises as durability falls below 5. At durability 5 t is 0 and the
					// weight is the minimum; at 2, t is 0.6; at 0 it is the maximum. Mathf.Lerp
					// clamps t, so negative durability still yields the maximum.
					float durabilityHardSlideWeight = Mathf.Lerp(malfunction.DurHardSlideMinWt, malfunction.DurHardSlideMaxWt, 1f - weaponDurability / 5f);
					result.Add(new GClass700<Weapon.EMalfunctionState>.GStruct38<float, Weapon.EMalfunctionState>(durabilityHardSlideWeight, Weapon.EMalfunctionState.HardSlide));
					break;
				case Weapon.EMalfunctionSource.Ammo:
				{
					if (Item.AllowMisfire)
					{
						// The configured misfire weight is scaled inversely by the round's
						// combined misfire and feed chances. For example, a weight of 1 with
						// chances 0.2 and 0.3 gives 2.
						float ammoMisfireWeight = malfunction.AmmoMisfireWt / (ammo.MalfMisfireChance + ammo.MalfFeedChance);
						result.Add(new GClass700<Weapon.EMalfunctionState>.GStruct38<float, Weapon.EMalfunctionState>(ammoMisfireWeight, Weapon.EMalfunctionState.Misfire));
					}
					if (hasAmmoInMag && isMagazineInserted && Item.AllowFeed)
					{
						result.Add(new GClass700<Weapon.EMalfunctionState>.GStruct38<float, Weapon.EMalfunctionState>(malfunction.AmmoFeedWt, Weapon.EMalfunctionState.Feed));
					}
					if (shouldCheckJam && Item.AllowJam)
					{
						result.Add(new GClass700<Weapon.EMalfunctionState>.GStruct38<float, Weapon.EMalfunctionState>(malfunction.AmmoJamWt, Weapon.EMalfunctionState.Jam));
					}
					break;
				}
				case Weapon.EMalfunctionSource.Overheat:
					if (hasAmmoInMag && isMagazineInserted && Item.AllowFeed)
					{
						result.Add(new GClass700<Weapon.EMalfunctionState>.GStruct38<float, Weapon.EMalfunctionState>(malfunction.OverheatFeedWt, Weapon.EMalfunctionState.Feed));
					}
					if (shouldCheckJam && Item.AllowJam)
					{
						result.Add(new GClass700<Weapon.EMalfunctionState>.GStruct38<float, Weapon.EMalfunctionState>(malfunction.OverheatJamWt, Weapon.EMalfunctionState.Jam));
					}
					if (hasAmmoInMag && Item.AllowSlide)
					{
						result.Add(new GClass700<Weapon.EMalfunctionState>.GStruct38<float, Weapon.EMalfunctionState>(malfunction.OverheatSoftSlideWt, Weapon.EMalfunctionState.SoftSlide));
					}
					// Same durability-gated HardSlide rule as the durability source, using the
					// overheat weight range.
					if (!(weaponDurability <= 5f) || !hasAmmoInMag || !Item.AllowSlide)
					{
						break;
					}
					float overheatHardSlideWeight = Mathf.Lerp(malfunction.OverheatHardSlideMinWt, malfunction.OverheatHardSlideMaxWt, 1f - weaponDurability / 5f);
					result.Add(new GClass700<Weapon.EMalfunctionState>.GStruct38<float, Weapon.EMalfunctionState>(overheatHardSlideWeight, Weapon.EMalfunctionState.HardSlide));
					break;
				// A magazine source can only produce Feed. If feed conditions fail, the list stays
				// empty and the caller returns None.
				case Weapon.EMalfunctionSource.Magazine:
					if (hasAmmoInMag && isMagazineInserted && Item.AllowFeed)
					{
						result.Add(new GClass700<Weapon.EMalfunctionState>.GStruct38<float, Weapon.EMalfunctionState>(1f, Weapon.EMalfunctionState.Feed));
					}
					break;
				}
			}

			public Weapon.EMalfunctionState GetMalfunctionState(BulletClass ammoToFire, bool hasAmmoInMag, bool doesWeaponHaveBoltCatch, bool isMagazineInserted, float overheat, float fixSlideOverheat, out Weapon.EMalfunctionSource malfunctionSource)
			{
				// The out value defaults to Durability, so it is set even when None is returned.
				malfunctionSource = Weapon.EMalfunctionSource.Durability;
				if (!Item.AllowMalfunction)
				{
					return Weapon.EMalfunctionState.None;
				}
				// An overheat above the fix threshold, once the slide-on-overheat flag is reached,
				// forces SoftSlide without any random roll.
				if (Item.MalfState.SlideOnOverheatReached && overheat > fixSlideOverheat && Item.AllowSlide && hasAmmoInMag)
				{
					malfunctionSource = Weapon.EMalfunctionSource.Overheat;
					return Weapon.EMalfunctionState.SoftSlide;
				}
				float malfunctionChance = GetTotalMalfunctionChance(ammoToFire, overheat, out var totalChance, out var weaponChance, out var ammoChance, out var magazineChance, out var durability);
				float randomFloat = gclass2253_0.GetRandomFloat();
				// The roll must be at or below the total chance for any malfunction to happen.
				if (randomFloat > malfunctionChance)
				{
					return Weapon.EMalfunctionState.None;
				}
				// The same roll that passed the threshold is reused to pick the source from
				// list_0, which is filled from the per-source chances.
				GetMalfunctionSources(list_0, totalChance, weaponChance, ammoChance, magazineChance, hasAmmoInMag, isMagazineInserted);
				malfunctionSource = GClass700<Weapon.EMalfunctionSource>.GenerateDrop(list_0, randomFloat);
				// Jam is considered unless the weapon has a bolt catch and an inserted but empty
				// magazine.
				bool shouldCheckJam = hasAmmoInMag || !doesWeaponHaveBoltCatch || !isMagazineInserted;
				GetSpecificMalfunctionVariants(list_1, ammoToFire, malfunctionSource, durability, hasAmmoInMag, isMagazineInserted, shouldCheckJam);
				// Conditions may rule out every variant (for example, a magazine source with no
				// ammo), and then the shot proceeds normally.
				if (list_1.Count == 0)
				{
					return Weapon.EMalfunctionState.None;
				}
				return GClass700<Weapon.EMalfunctionState>.GenerateDrop(list_1);
			}

			/// <summary>
			/// Builds a new map on every call, keyed by hands-operation type, with the method that
			/// creates each operation.
			/// </summary>
			protected override Dictionary<Type, ItemHandsController.OperationFactoryDelegate> GetOperationFactoryDelegates()
			{
				return new Dictionary<Type, ItemHandsController.OperationFactoryDelegate>
				{
					{
						typeof(GClass1366),
						method_51
					},
					{
						typeof(GClass1365),
						method_52
					},
					{
						typeof(GClass1351),
						method_53
					},
					{
						typeof(GClass1335),
						method_54
					},
					{
						typeof(GClass1336),
						method_55
					},
					{
						typeof(GClass1337),
						method_56
					},
					{
						typeof(GClass1341),
						method_57
					},
					{
						typeof(GClass1340),
						method_58
					},
					{
						typeof(GClass1363),
						method_59
					},
					{
						typeof(GClass1353),
						method_60
					},
					{
						typeof(GClass1358),
						method_61
					},
					{
						typeof(GClass1357),
						method_62
					},
					{
						typeof(GClass1342),
						method_63
					},
					{
						typeof(GClass1364),
						method_64
					},
					{
						typeof(GClass1343),
						method_65
					},
					{
						typeof(Class777),
						method_66
					},
					{
						typeof(GClass1347),
						method_67
					},
					{
						typeof(GClass1346),
						method_68
					},
					{
						typeof(GClass1362),
						method_69
					},
					{
						typeof(GClass1361),
						method_70
					},
					{
						typeof(Class795),
						method_71
					},
					{
						typeof(Class796),
						method_72
					},
					{
						typeof(GClass1367),
						method_73
					},
					{
						typeof(GClass1355),
						method_74
					},
					{
						typeof(GClass1354),
						method_75
					},
					{
						typeof(GClass1356),
						method_76
					},
					{
						typeof(Class786),
						method_77
					},
					{
						typeof(GClass1352),
						method_78
					},
					{
						typeof(Class791),
						method_79
					},
					{
						typeof(GClass1360),
						method_80
					}
				};
			}

			/// <summary>
			/// Log identifier combining profile id, nickname and this controller's string form.
			/// </summary>
			public override string LoggerDistinctId => $"{_player.ProfileId}|{_player.Profile.Info.Nickname}|{this}";

			public event Action OnShot
			{
				add
				{
					action_1 += value;
				}
				remove
				{
					action_1 -= value;
				}
			}

			public event Action<FirearmController> OnReadyToOperate
			{
				add
				{
					action_2 += value;
				}
				remove
				{
					action_2 -= value;
				}
			}

			protected bool IsStationaryWeapon => _player.MovementContext.StationaryWeapon != null;

			/// <summary>
			/// Creates the controller through the base factory, then runs smethod_7 for it under
			/// GClass720.HandleExceptions before returning it.
			/// </summary>
			internal static T Create<T>(Player player, Weapon weapon) where T : FirearmController
			{
				T controller = ItemHandsController.smethod_0<T>(player, weapon);
				GClass720.HandleExceptions(smethod_7(controller, player, weapon, false));
				return controller;
			}

			public void ValidateCurrentScopeIndex()
			{
				// After scopes are removed, the stored aim index can point past the available aim
				// transforms, so the aiming mode is switched.
				if (Item.AimIndex.Value >= _player.ProceduralWeaponAnimation.ScopeAimTransforms.Count)
				{
					ChangeAimingMode();
				}
			}

			private void OnSkillChanged(GClass1462 skill)
			{
				// Resyncs for the bot reload skill, for a mastering skill (GClass1463), or for any
				// skill of the Combat class.
				if (skill.Id == ESkillId.BotReload || skill is GClass1463 || ((GClass1464)skill).Class == ESkillClass.Combat)
				{
					SyncWithCharacterSkills();
				}
			}

			private void OnPhysicalConditionChanged(EPhysicalCondition condition, EPhysicalCondition full)
			{
				// Arm damage changes animation speeds and zeroes total ergonomics, so both are
				// recomputed and the procedural animation is refreshed.
				if (condition == EPhysicalCondition.LeftArmDamaged || condition == EPhysicalCondition.RightArmDamaged)
				{
					SetAnimatorAndProceduralValues();
					RecalculateErgonomic();
					_player.ProceduralWeaponAnimation.UpdateWeaponVariables();
				}
			}

			public void OnCurrentWeaponBeingMastered(GClass1463 masterSkill)
			{
				if (masterSkill.MasteringGroup.Templates.Contains(Item.TemplateId))
				{
					SyncWithCharacterSkills();
				}
			}

			public void SetAnimatorAndProceduralValues(bool checkMalf = true)
			{
				// Seconds elapsed since the player's last quickdraw.
				float sinceQuickdraw = GClass1247.PastTime - _player.QuickdrawTime;
				bool inHolster = _player.Inventory.Equipment.GetSlot(EquipmentSlot.Holster).Equals(Item.Parent.Container);
				// The fast pistol draw applies only within one second of a quickdraw from the
				// holster, and only when this player does not already know of a malfunction.
				if (checkMalf && _player.QuickdrawWeaponFast && sinceQuickdraw < 1f && inHolster && !Item.MalfState.IsKnownMalfunction(_player.ProfileId))
				{
					float outToIdleSpeedMultForPistol = Singleton<GClass1103>.Instance.Malfunction.OutToIdleSpeedMultForPistol;
					firearmsAnimator_0.SetSpeedParameters(1f, outToIdleSpeedMultForPistol);
					// The flag is cleared in both branches, so the fast draw speed applies once
					// per quickdraw.
					_player.QuickdrawWeaponFast = false;
				}
				else
				{
					_player.QuickdrawWeaponFast = false;
					if (_player.MovementContext.PhysicalConditionIs(EPhysicalCondition.LeftArmDamaged) || _player.MovementContext.PhysicalConditionIs(EPhysicalCondition.RightArmDamaged))
					{
						// A damaged arm replaces the skill-based speeds with neutral values.
						firearmsAnimator_0.SetSpeedParameters(1f, 1f);
					}
					else
					{
						firearmsAnimator_0.SetSpeedParameters(gclass1468_0.ReloadSpeed, gclass1468_0.SwapSpeed);
					}
				}
			}

			public void SyncWithCharacterSkills()
			{
				// Skill values are copied first because SetAnimatorAndProceduralValues reads
				// ReloadSpeed and SwapSpeed from gclass1468_0.
				firearmsAnimator_0.SetWeaponLevel(CurrentMasteringLevel);
				SkillsClass.GClass1468 weaponInfo = _player.Skills.GetWeaponInfo(Item);
				gclass1468_0.AimMovementSpeed = weaponInfo.AimMovementSpeed;
				gclass1468_0.SwapSpeed = weaponInfo.SwapSpeed;
				gclass1468_0.DeltaErgonomics = weaponInfo.DeltaErgonomics;
				gclass1468_0.FixSpeed = weaponInfo.FixSpeed;
				gclass1468_0.RecoilSupression = weaponInfo.RecoilSupression;
				gclass1468_0.ReloadSpeed = weaponInfo.ReloadSpeed;
				gclass1468_0.Maxed = weaponInfo.Maxed;
				SetAnimatorAndProceduralValues();
			}

			public int CurrentMasteringLevel
			{
				get
				{
					// Returns 0 when the player has no mastering for this weapon template.
					GClass1463 mastering = _player.Skills.GetMastering(Item.TemplateId);
					if (mastering != null)
					{
						return mastering.Level;
					}
					return 0;
				}
			}

			public float TotalErgonomics => gclass730_1.Value;

			/// <summary>
			/// A damaged arm makes ergonomics 0. Otherwise the item's ergonomics are scaled by the
			/// skill bonus and the player penalty, floored at 0. For example, 50 × (1 + 0.1 − 0.2)
			/// gives 45.
			/// </summary>
			private float CalculateTotalErgonomics()
			{
				if (_player.MovementContext.PhysicalConditionContainsAny(EPhysicalCondition.LeftArmDamaged | EPhysicalCondition.RightArmDamaged))
				{
					return 0f;
				}
				return Mathf.Max(0f, Item.ErgonomicsTotal * (1f + gclass1468_0.DeltaErgonomics + _player.ErgonomicsPenalty));
			}

			public float ErgonomicWeight => gclass730_0.Value;

			private float CalculateErgonomicWeight()
			{
				// Square-root ergonomics reduce effective weight. For example, ergonomics 100
				// gives a factor of 1 − 10/25 = 0.6, so a weight of 4 becomes 2.4. Ergonomics of
				// 625 give 0, and higher values give a negative result.
				return Item.GetSingleItemTotalWeight() * (1f - Mathf.Sqrt(TotalErgonomics) / 25f);
			}

			public void ReloadMagNotFound()
			{
				_player.action_11?.Invoke(EPhraseTrigger.NeedAmmo, 5);
			}

			/// <summary>
			/// float_2 holds the current overlap length; CalculateWeaponLength resets it to 0.
			/// </summary>
			public bool IsOverlap => float_2 > 0f;

			public bool IsSilenced
			{
				get
				{
					return bool_1;
				}
				private set
				{
					bool_1 = value;
				}
			}

			public Weapon Item => base.Item as Weapon;

			private void UpdateSilencedState()
			{
				IsSilenced = GClass2094.GetItemComponentsInChildren<SilencerComponent>(Item, true).Any();
			}

			public void UpdateHipInnacuracy()
			{
				// True when at least one aiming device is not a holographic sight.
				bool hasNonHoloSight = AimingDevices.Length != 0 && AimingDevices.Any((GClass2007 x) => x.Type != GClass2007.SightType.Holo);
				// With only holo sights or none, ergonomics 100 gives 1 − (0.4 − 0.15) = 0.75.
				// With other sights, it gives 0.3 − 0.25 = 0.05.
				HipInaccuracy = ((!hasNonHoloSight) ? (1f - Mathf.Clamp01(gclass730_1.Value / 250f - 0.15f)) : (0.3f - gclass730_1.Value / 400f));
				_player.ProceduralWeaponAnimation.Breath.HipPenalty = HipInaccuracy;
			}

			public void WeaponModified()
			{
				// Order matters: the silencer state is known before it is pushed to the sound
				// player, and ergonomics are marked dirty before UpdateHipInnacuracy reads them.
				CalculateWeaponLength();
				float_3 = Item.GetTotalCenterOfImpact(removeBaseDispersion: false);
				UpdateSilencedState();
				RecalculateErgonomic();
				weaponPrefab_0.InitHotObjects(Item);
				_controllerObject.GetComponent<WeaponSoundPlayer>().IsSilenced = IsSilenced;
				_player.ProceduralWeaponAnimation.UpdateWeaponVariables();
				// Only slots that hold an item with a sight count as aiming devices.
				AimingDevices = (from slot in Item.AllSlots
					where slot.ContainedItem != null && slot.ContainedItem.GetItemComponent<SightComponent>() != null
					select new GClass2007(slot)).ToArray();
				// Runs after AimingDevices is rebuilt because it depends on the sight types.
				UpdateHipInnacuracy();
				float_4 = Item.TotalShotgunDispersion;
				_speedFactor = Item.SpeedFactor;
			}

			protected void RecalculateErgonomic()
			{
				// Both holders are marked dirty because ErgonomicWeight is derived from
				// TotalErgonomics.
				gclass730_1.SetDirty();
				gclass730_0.SetDirty();
			}

			public override float GetAnimatorFloatParam(int hash)
			{
				return firearmsAnimator_0.GetAnimatorParameter(hash);
			}

			protected GClass1333 CurrentOperation => base.CurrentHandsOperation as GClass1333;

			public WeaponSoundPlayer WeaponSoundPlayer => weaponSoundPlayer_0;

			protected internal virtual bool IsTriggerPressed
			{
				get
				{
					return bool_2;
				}
				set
				{
					// Releasing the trigger fires BreakLoop before the new state is stored.
					if (!value)
					{
						action_3?.Invoke();
					}
					bool_2 = value;
				}
			}

			public override bool IsAiming
			{
				get
				{
					return _isAiming;
				}
				protected set
				{
					// Hold-breath is cancelled on every false assignment, even when already not
					// aiming; the remaining steps run only on a real change.
					if (!value)
					{
						_player.Physical.HoldBreath(isActive: false);
					}
					if (_isAiming != value)
					{
						_isAiming = value;
						// The fast-aim timer target is 0 while aiming and 2 otherwise.
						_player.Skills.FastAimTimer.Target = value ? 0f : 2f;
						_player.MovementContext.SetAimingSlowdown(IsAiming, 0.33f + gclass1468_0.AimMovementSpeed);
						// Aiming a stationary weapon adds no ergonomic weight load.
						_player.Physical.Aim(_isAiming && _player.MovementContext.StationaryWeapon == null ? ErgonomicWeight : 0f);
						gclass1392_0.SetAiming(_isAiming);
						UpdateSensitivity();
						AimingChanged(value);
					}
				}
			}

			public void UpdateSensitivity()
			{
				if (_isAiming)
				{
					// Uses the current aiming mode's sensitivity if one exists, otherwise the
					// template's. The value is cached only while aiming, and the getter below
					// falls back to the player's sensitivity otherwise.
					float modeSensitivity = _player.ProceduralWeaponAnimation.CurrentAimingMod?.GetCurrentSensitivity ?? Item.Template.AimSensitivity;
					_aimingSens = modeSensitivity * _player.GetAimingSensitivity();
				}
			}

			public override float AimingSensitivity
			{
				get
				{
					if (!IsAiming)
					{
						return _player.GetAimingSensitivity();
					}
					return _aimingSens;
				}
			}

			public override FirearmsAnimator FirearmsAnimator => firearmsAnimator_0;

			public BifacialTransform CurrentFireport
			{
				get
				{
					if (!Item.IsMultiBarrel)
					{
						return Fireport;
					}
					// Multi-barrel weapons fire from the fireport of the current chamber.
					return MultiBarrelsFireports[CurrentChamberIndex];
				}
			}

			public float SpeedFactor => _speedFactor;

			public bool Malfunction
			{
				get
				{
					return bool_7;
				}
				set
				{
					// Entering a malfunction fires BreakLoop so any running fire loop stops.
					if (value)
					{
						action_3?.Invoke();
					}
					bool_7 = value;
				}
			}

			public event Action BreakLoop
			{
				add
				{
					action_3 += value;
				}
				remove
				{
					action_3 -= value;
				}
			}

			private void InitWeaponSoundPlayer()
			{
				weaponSoundPlayer_0 = _controllerObject.GetComponent<WeaponSoundPlayer>();
				// The sound player is bound to the fireport current at init time.
				weaponSoundPlayer_0.Init(this, CurrentFireport, _player);
				weaponSoundPlayer_0.IsSilenced = IsSilenced;
			}

			public WeaponSoundPlayer GetSoundPlayer()
			{
				return _controllerObject.GetComponent<WeaponSoundPlayer>();
			}

			private void CalculateWeaponLength()
			{
				// Length and overlap reset first, so a stationary copy of this weapon or a missing
				// muzzle leaves overlap at zero.
				float_2 = 0f;
				WeaponLn = 0f;
				if (_player.MovementContext.StationaryWeapon != null && _player.MovementContext.StationaryWeapon.Item == Item)
				{
					return;
				}
				if (WeaponRoot != null && CurrentFireport.Original != null)
				{
					WeaponLn = Vector3.Distance(GunBaseTransform.position, CurrentFireport.Original.position);
					foreach (GameObject muzzle in gclass1392_0.MuzzleTransforms())
					{
						// Length is the greatest distance from the gun base to the fireport or any
						// muzzle.
						WeaponLn = Mathf.Max(WeaponLn, Vector3.Distance(GunBaseTransform.position, muzzle.transform.position));
					}
					if (CurrentFireport.Original.lossyScale.y < 1f)
					{
						// A shrunken fireport scale is compensated. For example, a length of 0.4
						// at scale 0.5 becomes 0.8.
						WeaponLn /= CurrentFireport.Original.lossyScale.y;
					}
					int_0 = LayerMask.NameToLayer(LAYER_NAME_PLAYER);
				}
				else
				{
					Debug.LogError("No muzzle or Weapon_root. Overlapping disabled");
				}
			}

			private float CalculateOverlap(Vector3 origin, float ln, ref bool overlapsWithPlayer)
			{
				// The barrel is traced backward along WeaponRoot's negative up axis. A hit at 0.3
				// on a 0.8 barrel returns 0.5 overlap.
				Vector3 barrelEnd = origin - WeaponRoot.up * ln;
				if (GClass629.Linecast(origin, barrelEnd, out var hitInfo, EFTHardSettings.Instance.WEAPON_OCCLUSION_LAYERS, false, raycastHit_0, func_0))
				{
					overlapsWithPlayer = hitInfo.collider.gameObject.layer == int_0;
					return ln - hitInfo.distance;
				}
				// With no barrel hit, a line from the player's body at muzzle height to the muzzle
				// is checked; any hit counts as full-length overlap. The ref flag is only written
				// on a hit.
				float muzzleHeight = Vector3.Dot(origin - _player.Position, Vector3.up);
				if (GClass629.Linecast(_player.Position + muzzleHeight * Vector3.up, origin, out hitInfo, EFTHardSettings.Instance.WEAPON_OCCLUSION_LAYERS, false, raycastHit_0, func_0))
				{
					overlapsWithPlayer = hitInfo.collider.gameObject.layer == int_0;
					return ln;
				}
				return 0f;
			}

			private bool IsOwnPlayerHit(RaycastHit overlapHit)
			{
				GameObject gameObject = overlapHit.collider.gameObject;
				// True only when the hit collider is on the player layer and belongs to this
				// player's own object.
				return gameObject.layer == int_0 && gameObject == _player.gameObject;
			}
		}
	}
}
