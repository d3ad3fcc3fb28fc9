/*
 * Exercises EFT.Player.FirearmController, obtained by putting the world's weapon in hands: the
 * malfunction roll, ergonomics and aiming values, and animator parameters tied to skills and
 * quickdraw. It also covers barrel overlap against colliders, controller events and multi-barrel
 * fireports. Every test goes through Make. State set on the weapon, its template, the skills or
 * the GClass1103 singleton then feeds the values the controller computes. Several tests change
 * that state between calls on one controller and read the recomputed values, so the order of those
 * steps is part of what is checked.
 */
using System;
using System.Collections.Generic;
using Comfort.Common;
using EFT;
using EFT.Animations;
using EFT.InventoryLogic;
using UnityEngine;
using Xunit;
using State = EFT.InventoryLogic.Weapon.EMalfunctionState;
using Source = EFT.InventoryLogic.Weapon.EMalfunctionSource;

namespace Player.Tests
{
	public class FirearmTests
	{
		/// <summary>
		/// The weapon in hands, as SetItemInHands puts it there.
		/// </summary>
		private static EFT.Player.FirearmController Make(World world)
		{
			world.Player.SetItemInHands(world.Weapon, result => { });
			return (EFT.Player.FirearmController)world.Player.HandsController;
		}

		/// <summary>
		/// Asks a controller for the malfunction state of one round with the given misfire chance
		/// and hasAmmo flag. The two false flags and the values 50 and 40 are the same in every
		/// test, so only the state of the weapon, template and settings varies the outcome. Make
		/// runs again on each call.
		/// </summary>
		private static State Roll(World world, float ammoChance, bool hasAmmo, out Source source) => Make(world).GetMalfunctionState(new BulletClass("round") { MalfMisfireChance = ammoChance }, hasAmmo, false, false, 50f, 40f, out source);

		[Fact]
		public void MalfunctionRollPicksSourceAndState()
		{
			var world = new World();
			world.Weapon.AllowMalfunction = world.Weapon.AllowMisfire = true;
			// Only the ammo misfire weight is set, and the round's misfire chance is 1, so the
			// roll is expected to give Misfire with Ammo as its source.
			Singleton<GClass1103>.Instance.Malfunction.AmmoMisfireWt = 1f;
			Assert.Equal(State.Misfire, Roll(world, 1f, false, out Source source));
			Assert.Equal(Source.Ammo, source);
		}

		[Fact]
		public void MalfunctionRollBranches()
		{
			var world = new World();
			world.Weapon.AllowMalfunction = world.Weapon.AllowSlide = true;
			// Misfire is not allowed here, only slides, so the ammo-sourced roll gives None while
			// still reporting Ammo as the source.
			Assert.Equal(State.None, Roll(world, 1f, false, out Source source));
			Assert.Equal(Source.Ammo, source);
			Assert.Equal(State.None, Roll(world, 0f, true, out source));
			// Durability 0, a base malfunction chance of 1 and only the hard slide weight set
			// together force a durability-sourced HardSlide.
			world.Weapon.Durability = 0f;
			world.Weapon.Template.BaseMalfunctionChance = 1f;
			Singleton<GClass1103>.Instance.Malfunction.DurHardSlideMaxWt = 1f;
			Assert.Equal(State.HardSlide, Roll(world, 0f, true, out source));
			Assert.Equal(Source.Durability, source);
			// Durability is still 0, yet once the overheat slide flag is set the source becomes
			// Overheat and the state SoftSlide.
			world.Weapon.MalfState.SlideOnOverheatReached = true;
			Assert.Equal(State.SoftSlide, Roll(world, 0f, true, out source));
			Assert.Equal(Source.Overheat, source);
			// With malfunctions disallowed the state is None, even with an ammo chance of 1, and
			// the reported source is Durability.
			world.Weapon.AllowMalfunction = false;
			Assert.Equal(State.None, Roll(world, 1f, true, out source));
			Assert.Equal(Source.Durability, source);
			// The two rolls test the low end and a value beyond the summed weights of 3. A roll of
			// 0.5 is expected to give "a", and 9 is expected to give the last entry, "b".
			var drops = new List<GClass700<string>.GStruct38<float, string>> { new(1f, "a"), new(2f, "b") };
			Assert.Equal("a", GClass700<string>.GenerateDrop(drops, 0.5f));
			Assert.Equal("b", GClass700<string>.GenerateDrop(drops, 9f));
		}

		[Fact]
		public void ErgonomicsAndAim()
		{
			var world = new World();
			// The mount sits in weapon slot 1 and the optic scope sits in the mount. Ergonomics
			// add across the nested mods: 60 + 30 + 10 = 110.
			var mount = new CompoundItem("mount", "mod_scope") { Ergonomics = 30f, Weight = 0.5f };
			world.Weapon.Slots[1].Add(mount);
			world.Weapon.Slots[1].Required = true;
			var scope = new Item("scope") { Ergonomics = 10f, Weight = 0.5f };
			new SightComponent(scope) { SightType = GClass2007.SightType.Optic };
			mount.Slots[0].Add(scope);
			world.Weapon.Ergonomics = 60f;
			world.Weapon.Weight = 1f;
			world.Weapon.Template.AimSensitivity = 0.8f;
			world.Player.Skills.Skills.Add(new GClass1464 { Class = ESkillClass.Combat, Level = 20 });
			var controller = Make(world);
			Assert.Equal(110f, controller.TotalErgonomics, 4);
			Assert.Equal(2f * (1f - MathF.Sqrt(110f) / 25f), controller.ErgonomicWeight, 4);
			Assert.Equal(0.025f, world.Player.ProceduralWeaponAnimation.Breath.HipPenalty, 4);
			world.Player.ErgonomicsPenalty = -0.5f;
			mount.Slots[0].RemoveItem();
			// Called after the penalty and the removal so that the controller recomputes its
			// totals, which drop to 54.
			controller.WeaponModified();
			Assert.Equal(54f, controller.TotalErgonomics, 4);
			Assert.Equal(1.5f * (1f - MathF.Sqrt(54f) / 25f), controller.ErgonomicWeight, 4);
			Assert.Equal(0.934f, world.Player.ProceduralWeaponAnimation.Breath.HipPenalty, 4);
			// Aiming with the template aim sensitivity of 0.8 scales the base sensitivity of 0.5
			// down to 0.4.
			world.Player.Physical.HoldBreath(true);
			controller.SetAim(true);
			Assert.Equal(0.4f, controller.AimingSensitivity, 4);
			Assert.True(controller.gclass1392_0.IsAiming);
			Assert.Equal(0.37f, world.Player.MovementContext.MaxSpeed, 4);
			Assert.Equal(controller.ErgonomicWeight, world.Player.Physical.AimWeight);
			world.Player.ProceduralWeaponAnimation.CurrentAimingMod = new AimingMod { GetCurrentSensitivity = 0.6f };
			controller.UpdateSensitivity();
			// An aiming mod of 0.6 scales the same base: 0.5 × 0.6 = 0.3.
			Assert.Equal(0.3f, controller.AimingSensitivity, 4);
			// Leaving aim restores sensitivity 0.5, ends breath holding, resets max speed to 1 and
			// clears the aim weight.
			controller.SetAim(false);
			Assert.Equal(0.5f, controller.AimingSensitivity);
			Assert.False(controller.gclass1392_0.IsAiming);
			Assert.False(world.Player.Physical.HoldingBreath);
			Assert.Equal(1f, world.Player.MovementContext.MaxSpeed);
			Assert.Equal(0f, world.Player.Physical.AimWeight);
			// A damaged left arm drops total ergonomics to 0 and leaves the reload speed parameter
			// at 1.
			world.Player.MovementContext.PhysicalCondition = EPhysicalCondition.LeftArmDamaged;
			Assert.Equal(0f, controller.TotalErgonomics);
			Assert.Equal(1f, controller.GetAnimatorFloatParam(FirearmsAnimator.RELOAD_SPEED));
			// Index 3 is past the two scope transforms added, so validation resets it to 0.
			world.Weapon.AimIndex.Value = 3;
			world.Player.ProceduralWeaponAnimation.ScopeAimTransforms.AddRange(new Transform[2]);
			controller.ValidateCurrentScopeIndex();
			Assert.Equal(0, world.Weapon.AimIndex.Value);
		}

		[Fact]
		public void SkillChangeResyncsAnimator()
		{
			var world = new World();
			world.Weapon.TemplateId = "gun";
			world.Weapon.Template.SkillId = ESkillId.Pistol;
			var skills = world.Player.Skills;
			var skill = new GClass1464 { Id = ESkillId.Pistol, Class = ESkillClass.Combat };
			var mastering = new GClass1463 { MasteringGroup = new MasteringGroup { Templates = new[] { "gun" } } };
			skills.Skills.AddRange(new GClass1462[] { skill, mastering });
			var controller = Make(world);
			// The levels are set after the controller exists. Pistol skill 20 and mastering level
			// 3 on template "gun", which the mastering group lists, must give reload and swap
			// speeds of 1.2 and a weapon level of 3.
			skills.SetLevel(skill, 20);
			skills.SetLevel(mastering, 3);
			Assert.Equal(1.2f, controller.GetAnimatorFloatParam(FirearmsAnimator.RELOAD_SPEED), 4);
			Assert.Equal(1.2f, controller.GetAnimatorFloatParam(FirearmsAnimator.SWAP_SPEED), 4);
			Assert.Equal(3f, controller.GetAnimatorFloatParam(FirearmsAnimator.WEAPON_LEVEL));
		}

		[Fact]
		public void QuickdrawWindowFromHolster()
		{
			var world = new World();
			Singleton<GClass1103>.Instance.Malfunction.OutToIdleSpeedMultForPistol = 3f;
			world.Equipment.GetSlot(EquipmentSlot.Holster).Add(world.Weapon);
			var controller = Make(world);
			// First pass: a fast quickdraw from the holster makes the swap speed equal
			// OutToIdleSpeedMultForPistol (3) and clears the flag. Once the player is in
			// PlayersWhoKnowMalfunction, the second pass expects a swap speed of 1.
			foreach (float swap in new[] { 3f, 1f })
			{
				world.Player.QuickdrawWeaponFast = true;
				world.Player.QuickdrawTime = GClass1247.PastTime;
				controller.SetAnimatorAndProceduralValues();
				Assert.Equal(swap, controller.GetAnimatorFloatParam(FirearmsAnimator.SWAP_SPEED));
				Assert.False(world.Player.QuickdrawWeaponFast);
				world.Weapon.MalfState.PlayersWhoKnowMalfunction.Add(world.Player.ProfileId);
			}
		}

		[Fact]
		public void BarrelInsideColliderOverlaps()
		{
			var world = new World();
			var controller = Make(world);
			// The barrel runs from the gun base at x = 1000 to the fireport one unit above it. Box
			// centres its collider on the fireport, so any box overlaps the barrel.
			controller.GunBaseTransform.position = new Vector3(1000f, 0f, 0f);
			controller.Fireport.Original.position = new Vector3(1000f, 1f, 0f);
			// Called after moving the transforms, before the overlap checks read them.
			controller.WeaponModified();
			var wall = new GameObject { layer = LayerMask.NameToLayer("TestWall") };
			EFTHardSettings.Instance.WEAPON_OCCLUSION_LAYERS = 1 << wall.layer | 1 << world.Player.gameObject.layer;
			var own = Box(world.Player.gameObject);
			controller.LateUpdate();
			// The player's own collider is in the occlusion mask, yet it is expected not to count
			// as an overlap.
			Assert.False(controller.IsOverlap);
			var collider = Box(wall);
			controller.LateUpdate();
			// Destroying the colliders after LateUpdate leaves IsOverlap as that call computed it.
			UnityEngine.Object.Destroy(collider);
			UnityEngine.Object.Destroy(own);
			Assert.True(controller.IsOverlap);
		}

		private static Collider Box(GameObject owner)
		{
			var collider = owner.AddComponent<Collider>();
			collider.center = new Vector3(1000f, 1f, 0f);
			collider.size = new Vector3(0.5f, 0.5f, 0.5f);
			return collider;
		}

		[Fact]
		public void ControllerEvents()
		{
			var world = new World();
			var controller = Make(world);
			int breaks = 0;
			controller.BreakLoop += () => breaks++;
			controller.SetTriggerPressed(true);
			controller.SetTriggerPressed(false);
			controller.Malfunction = true;
			controller.Malfunction = false;
			// Of the two trigger changes and the two Malfunction changes, exactly two are expected
			// to raise BreakLoop.
			Assert.Equal(2, breaks);
			var phrase = EPhraseTrigger.OnBeingHurt;
			world.Player.PhraseSituation += (trigger, _) => phrase = trigger;
			controller.ReloadMagNotFound();
			Assert.Equal(EPhraseTrigger.NeedAmmo, phrase);
			// Reads the non-public factory table by reflection. Each factory must build an
			// operation of exactly its key type, bound to this controller.
			var factories = (Dictionary<Type, EFT.Player.ItemHandsController.OperationFactoryDelegate>)typeof(EFT.Player.FirearmController).GetMethod("GetOperationFactoryDelegates", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(controller, null);
			foreach (var pair in factories)
			{
				var operation = (EFT.Player.FirearmController.GClass1333)pair.Value();
				Assert.Equal(pair.Key, operation.GetType());
				Assert.Same(controller, operation.FirearmController_0);
			}
		}

		[Fact]
		public void MultiBarrelDrawsFireportPerChamber()
		{
			var world = new World();
			world.Weapon.IsMultiBarrel = true;
			world.Weapon.ChambersCount = 2;
			var controller = Make(world);
			// With two chambers, one fireport is made per chamber, and the current chamber index
			// picks which one is current.
			controller.CurrentChamberIndex = 1;
			Assert.Equal(2, controller.MultiBarrelsFireports.Length);
			Assert.Same(controller.MultiBarrelsFireports[1], controller.CurrentFireport);
		}
	}
}
