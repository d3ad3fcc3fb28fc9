/*
 * Holds the firearm controller's state and the arithmetic around it. smethod_7 fills the fields
 * for a weapon in hands, builds one fireport per chamber and subscribes to the player's skill and
 * physical-condition events. Destroy removes those same two handlers before calling the base
 * Destroy. GetTotalMalfunctionChance yields four chances that a caller can pass on to
 * GetMalfunctionSources, which turns them into a list of weighted sources. LateUpdate stores in
 * float_2 the overlap measured from the fireport. Thirty factory methods each wrap the controller
 * in a new operation object derived from GClass1333.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using EFT.InventoryLogic;
using EFT.Animations;
using UnityEngine;

namespace EFT
{
	public partial class Player
	{
		public partial class FirearmController
		{
			public Action action_1;

			public Action<Player.FirearmController> action_2;

			public Action action_3;

			public bool bool_1;

			public bool bool_2;

			public bool bool_7;

			/// <summary>
			/// Written by LateUpdate: the overlap measured along the weapon, or 0 when WeaponLn is
			/// not positive.
			/// </summary>
			public float float_2;

			public float float_3;

			public float float_4;

			public int int_0;

			public GClass2253 gclass2253_0;

			/// <summary>
			/// Created empty with the field. Its elements pair a float weight with a malfunction
			/// source, the same shape GetMalfunctionSources fills.
			/// </summary>
			public List<GClass700<Weapon.EMalfunctionSource>.GStruct38<float, Weapon.EMalfunctionSource>> list_0 = new List<GClass700<Weapon.EMalfunctionSource>.GStruct38<float, Weapon.EMalfunctionSource>>();

			public List<GClass700<Weapon.EMalfunctionState>.GStruct38<float, Weapon.EMalfunctionState>> list_1 = new List<GClass700<Weapon.EMalfunctionState>.GStruct38<float, Weapon.EMalfunctionState>>();

			public FirearmsAnimator firearmsAnimator_0;

			public SkillsClass.GClass1468 gclass1468_0;

			public GClass730 gclass730_0;

			/// <summary>
			/// smethod_7 builds this one around CalculateTotalErgonomics, and gclass730_0 around
			/// CalculateErgonomicWeight.
			/// </summary>
			public GClass730 gclass730_1;

			public GClass1392 gclass1392_0;

			public WeaponSoundPlayer weaponSoundPlayer_0;

			public WeaponPrefab weaponPrefab_0;

			public RaycastHit[] raycastHit_0;

			/// <summary>
			/// smethod_7 sets this to a filter that keeps only raycast hits that are not on the
			/// controller's own player.
			/// </summary>
			public Func<RaycastHit, bool> func_0;

			public bool _isAiming;

			public float _aimingSens;

			public float _speedFactor;

			public GClass2007[] AimingDevices;

			public float HipInaccuracy;

			public BifacialTransform Fireport;

			/// <summary>
			/// smethod_7 fills this with one entry per chamber of the weapon.
			/// </summary>
			public BifacialTransform[] MultiBarrelsFireports;

			public int CurrentChamberIndex { get; set; }

			public Transform WeaponRoot;

			public Transform GunBaseTransform;

			/// <summary>
			/// LateUpdate measures the overlap only when this is greater than 0.
			/// </summary>
			public float WeaponLn;

			/// <summary>
			/// Steps to the next scope, back to the first after the last.
			/// </summary>
			public void ChangeAimingMode()
			{
				// Wraps around by count. With 3 scope transforms the index goes 0, 1, 2, 0. With
				// none, the test fails and the index stays at 0.
				this.Item.AimIndex.Value = ((this.Item.AimIndex.Value + 1 < this._player.ProceduralWeaponAnimation.ScopeAimTransforms.Count) ? (this.Item.AimIndex.Value + 1) : 0);
				this.UpdateSensitivity();
			}

			public void AimingChanged(bool isAiming)
			{
				// Only passes the flag on to the procedural animation; IsAiming itself is left
				// unchanged.
				this._player.ProceduralWeaponAnimation.IsAiming = isAiming;
			}

			public void SetAim(bool value)
			{
				this.IsAiming = value;
			}

			public void SetTriggerPressed(bool pressed)
			{
				this.IsTriggerPressed = pressed;
			}

			/// <summary>
			/// Durability is in percent of the maximum. The total adds the chances of the durability, the round, the magazine and the overheat.
			/// </summary>
			public float GetTotalMalfunctionChance(BulletClass ammo, float overheat, out float totalChance, out float weaponChance, out float ammoChance, out float magazineChance, out float durability)
			{
				// For example, 80 durability out of a maximum of 100 gives 80.
				durability = this.Item.Durability / this.Item.MaxDurability * 100f;
				// Scales the template's base chance by the share of durability that is lost. With
				// a base of 0.2 and durability 80 this gives 0.2 * (1 - 0.8) = 0.04, and at full
				// durability the weapon adds nothing.
				weaponChance = this.Item.Template.BaseMalfunctionChance * (1f - durability / 100f);
				// A round's own chance is the sum of its misfire and feed chances.
				ammoChance = ammo.MalfMisfireChance + ammo.MalfFeedChance;
				GClass2026 currentMagazine = this.Item.GetCurrentMagazine();
				// With no magazine present, the magazine adds 0.
				magazineChance = ((currentMagazine != null) ? currentMagazine.MalfunctionChance : 0f);
				// Overheat is divided by 100, so an overheat of 50 with a template chance of 0.1
				// adds 0.05. With ammo 0.01 and magazine 0.02, the total is 0.04 + 0.01 + 0.02 +
				// 0.05 = 0.12.
				totalChance = weaponChance + ammoChance + magazineChance + this.Item.Template.OverheatMalfunctionChance * overheat / 100f;
				return totalChance;
			}

			/// <summary>
			/// The overheat's share is what the total leaves; the magazine counts only when it is inserted and holds rounds.
			/// </summary>
			public void GetMalfunctionSources(List<GClass700<Weapon.EMalfunctionSource>.GStruct38<float, Weapon.EMalfunctionSource>> result, float totalChance, float weaponChance, float ammoChance, float magazineChance, bool hasAmmoInMag, bool isMagazineInserted)
			{
				// The caller's list is emptied first, so earlier entries never pile up across
				// calls.
				result.Clear();
				result.Add(new GClass700<Weapon.EMalfunctionSource>.GStruct38<float, Weapon.EMalfunctionSource>(weaponChance, Weapon.EMalfunctionSource.Durability));
				result.Add(new GClass700<Weapon.EMalfunctionSource>.GStruct38<float, Weapon.EMalfunctionSource>(ammoChance, Weapon.EMalfunctionSource.Ammo));
				if (hasAmmoInMag && isMagazineInserted)
				{
					result.Add(new GClass700<Weapon.EMalfunctionSource>.GStruct38<float, Weapon.EMalfunctionSource>(magazineChance, Weapon.EMalfunctionSource.Magazine));
				}
				// The overheat entry is whatever remains after subtracting all three inputs. With
				// the numbers above this is 0.12 - 0.04 - 0.01 - 0.02 = 0.05, which equals the
				// overheat term of GetTotalMalfunctionChance.
				result.Add(new GClass700<Weapon.EMalfunctionSource>.GStruct38<float, Weapon.EMalfunctionSource>(totalChance - weaponChance - ammoChance - magazineChance, Weapon.EMalfunctionSource.Overheat));
			}

			/// <summary>
			/// Does all of its work synchronously and returns an already completed task, so
			/// awaiting it adds no wait.
			/// </summary>
			public static Task smethod_7(Player.FirearmController controller, Player player, Weapon weapon, bool flag)
			{
				controller.firearmsAnimator_0 = new FirearmsAnimator();
				controller.gclass1468_0 = new SkillsClass.GClass1468();
				controller.gclass730_0 = new GClass730(controller.CalculateErgonomicWeight);
				controller.gclass730_1 = new GClass730(controller.CalculateTotalErgonomics);
				controller.gclass1392_0 = new GClass1392();
				controller.weaponPrefab_0 = new WeaponPrefab();
				// Taken from the player rather than created here.
				controller.gclass2253_0 = player.MalfRandoms;
				controller.WeaponRoot = controller._controllerObject.transform;
				controller.GunBaseTransform = new Transform();
				controller.Fireport = new BifacialTransform
				{
					Original = new Transform()
				};
				// One fireport per chamber: ChambersCount 2 gives two entries, for indices 0 and
				// 1. A count of 0 gives an empty array.
				controller.MultiBarrelsFireports = Enumerable.Range(0, weapon.ChambersCount).Select((int i) => new BifacialTransform
				{
					Original = new Transform()
				}).ToArray();
				// The lambda captures controller, so the filter always tests against this
				// controller's player.
				controller.func_0 = (RaycastHit hit) => !controller.IsOwnPlayerHit(hit);
				controller._controllerObject.AddComponent<WeaponSoundPlayer>();
				// Destroy removes both of these handlers. Any change here must be mirrored there,
				// or the player's events keep calling into a removed controller.
				player.Skills.OnSkillChanged += controller.OnSkillChanged;
				player.MovementContext.OnPhysicalConditionChanged += controller.OnPhysicalConditionChanged;
				// These calls run last, after every field above has been assigned and the sound
				// component has been added.
				controller.SyncWithCharacterSkills();
				controller.WeaponModified();
				controller.InitWeaponSoundPlayer();
				return Task.CompletedTask;
			}

			public override void Destroy()
			{
				// Uses the same method groups that smethod_7 added, so the removal matches those
				// subscriptions.
				this._player.Skills.OnSkillChanged -= this.OnSkillChanged;
				this._player.MovementContext.OnPhysicalConditionChanged -= this.OnPhysicalConditionChanged;
				base.Destroy();
			}

			/// <summary>
			/// The host's frame: the overlap is measured back from the fireport, unless the length is unknown.
			/// </summary>
			public void LateUpdate()
			{
				bool overlapsWithPlayer = false;
				// The overlap flag filled by CalculateOverlap is discarded; only the returned
				// value is kept. With WeaponLn at 0, CalculateOverlap is not called and float_2
				// becomes 0.
				this.float_2 = ((this.WeaponLn > 0f) ? this.CalculateOverlap(this.CurrentFireport.Original.position, this.WeaponLn, ref overlapsWithPlayer) : 0f);
			}

			/// <summary>
			/// method_51 through method_80 each create a fresh operation bound to this controller
			/// and return it as object. This matches the signature of
			/// ItemHandsController.OperationFactoryDelegate.
			/// </summary>
			public object method_51()
			{
				return new GClass1366(this);
			}

			public object method_52()
			{
				return new GClass1365(this);
			}

			public object method_53()
			{
				return new GClass1351(this);
			}

			public object method_54()
			{
				return new GClass1335(this);
			}

			public object method_55()
			{
				return new GClass1336(this);
			}

			public object method_56()
			{
				return new GClass1337(this);
			}

			public object method_57()
			{
				return new GClass1341(this);
			}

			public object method_58()
			{
				return new GClass1340(this);
			}

			public object method_59()
			{
				return new GClass1363(this);
			}

			public object method_60()
			{
				return new GClass1353(this);
			}

			public object method_61()
			{
				return new GClass1358(this);
			}

			public object method_62()
			{
				return new GClass1357(this);
			}

			public object method_63()
			{
				return new GClass1342(this);
			}

			public object method_64()
			{
				return new GClass1364(this);
			}

			public object method_65()
			{
				return new GClass1343(this);
			}

			public object method_66()
			{
				return new Class777(this);
			}

			public object method_67()
			{
				return new GClass1347(this);
			}

			public object method_68()
			{
				return new GClass1346(this);
			}

			public object method_69()
			{
				return new GClass1362(this);
			}

			public object method_70()
			{
				return new GClass1361(this);
			}

			public object method_71()
			{
				return new Class795(this);
			}

			public object method_72()
			{
				return new Class796(this);
			}

			public object method_73()
			{
				return new GClass1367(this);
			}

			public object method_74()
			{
				return new GClass1355(this);
			}

			public object method_75()
			{
				return new GClass1354(this);
			}

			public object method_76()
			{
				return new GClass1356(this);
			}

			public object method_77()
			{
				return new Class786(this);
			}

			public object method_78()
			{
				return new GClass1352(this);
			}

			public object method_79()
			{
				return new Class791(this);
			}

			public object method_80()
			{
				return new GClass1360(this);
			}

			/// <summary>
			/// Adds nothing to GClass1333 but its type, which is the only thing that tells these
			/// operations apart.
			/// </summary>
			public class Class777 : GClass1333
			{
				public Class777(Player.FirearmController controller) : base(controller)
				{
				}
			}

			public class Class786 : GClass1333
			{
				public Class786(Player.FirearmController controller) : base(controller)
				{
				}
			}

			public class Class791 : GClass1333
			{
				public Class791(Player.FirearmController controller) : base(controller)
				{
				}
			}

			public class Class795 : GClass1333
			{
				public Class795(Player.FirearmController controller) : base(controller)
				{
				}
			}

			public class Class796 : GClass1333
			{
				public Class796(Player.FirearmController controller) : base(controller)
				{
				}
			}

			/// <summary>
			/// An operation of the firearm in hands, made for its controller.
			/// </summary>
			public class GClass1333
			{
				/// <summary>
				/// Every subclass in this file passes its controller straight to this constructor.
				/// </summary>
				public GClass1333(Player.FirearmController controller)
				{
					this.FirearmController_0 = controller;
				}

				/// <summary>
				/// Readonly, so an operation stays bound to the controller that created it.
				/// </summary>
				public readonly Player.FirearmController FirearmController_0;
			}

			/// <summary>
			/// Like the other subclasses here, it only forwards the controller to the base
			/// constructor.
			/// </summary>
			public class GClass1335 : GClass1333
			{
				public GClass1335(Player.FirearmController controller) : base(controller)
				{
				}
			}

			public class GClass1336 : GClass1333
			{
				public GClass1336(Player.FirearmController controller) : base(controller)
				{
				}
			}

			public class GClass1337 : GClass1333
			{
				public GClass1337(Player.FirearmController controller) : base(controller)
				{
				}
			}

			public class GClass1340 : GClass1333
			{
				public GClass1340(Player.FirearmController controller) : base(controller)
				{
				}
			}

			public class GClass1341 : GClass1333
			{
				public GClass1341(Player.FirearmController controller) : base(controller)
				{
				}
			}

			public class GClass1342 : GClass1333
			{
				public GClass1342(Player.FirearmController controller) : base(controller)
				{
				}
			}

			public class GClass1343 : GClass1333
			{
				public GClass1343(Player.FirearmController controller) : base(controller)
				{
				}
			}

			public class GClass1346 : GClass1333
			{
				public GClass1346(Player.FirearmController controller) : base(controller)
				{
				}
			}

			public class GClass1347 : GClass1333
			{
				public GClass1347(Player.FirearmController controller) : base(controller)
				{
				}
			}

			public class GClass1351 : GClass1333
			{
				public GClass1351(Player.FirearmController controller) : base(controller)
				{
				}
			}

			public class GClass1352 : GClass1333
			{
				public GClass1352(Player.FirearmController controller) : base(controller)
				{
				}
			}

			public class GClass1353 : GClass1333
			{
				public GClass1353(Player.FirearmController controller) : base(controller)
				{
				}
			}

			public class GClass1354 : GClass1333
			{
				public GClass1354(Player.FirearmController controller) : base(controller)
				{
				}
			}

			public class GClass1355 : GClass1333
			{
				public GClass1355(Player.FirearmController controller) : base(controller)
				{
				}
			}

			public class GClass1356 : GClass1333
			{
				public GClass1356(Player.FirearmController controller) : base(controller)
				{
				}
			}

			public class GClass1357 : GClass1333
			{
				public GClass1357(Player.FirearmController controller) : base(controller)
				{
				}
			}

			public class GClass1358 : GClass1333
			{
				public GClass1358(Player.FirearmController controller) : base(controller)
				{
				}
			}

			public class GClass1360 : GClass1333
			{
				public GClass1360(Player.FirearmController controller) : base(controller)
				{
				}
			}

			public class GClass1361 : GClass1333
			{
				public GClass1361(Player.FirearmController controller) : base(controller)
				{
				}
			}

			public class GClass1362 : GClass1333
			{
				public GClass1362(Player.FirearmController controller) : base(controller)
				{
				}
			}

			public class GClass1363 : GClass1333
			{
				public GClass1363(Player.FirearmController controller) : base(controller)
				{
				}
			}

			public class GClass1364 : GClass1333
			{
				public GClass1364(Player.FirearmController controller) : base(controller)
				{
				}
			}

			public class GClass1365 : GClass1333
			{
				public GClass1365(Player.FirearmController controller) : base(controller)
				{
				}
			}

			public class GClass1366 : GClass1333
			{
				public GClass1366(Player.FirearmController controller) : base(controller)
				{
				}
			}

			/// <summary>
			/// The last of the operation types. Each of them is returned by exactly one of the
			/// factory methods above.
			/// </summary>
			public class GClass1367 : GClass1333
			{
				public GClass1367(Player.FirearmController controller) : base(controller)
				{
				}
			}
		}
	}
}
