/*
 * Covers how the player swaps hands controllers. SetItemInHands picks a controller by the item's
 * kind, and moves run through GClass2100_0 either keep the item in hands or replace it. Grenade
 * throws, backpack drops and faceshield marks act on what the hands hold. Set and Move wrap
 * callback APIs and return what the callback received, so null means the callback got null or
 * never ran. The tests read HandsController after each step, so the order of Set, Move and the
 * busy flags is what is asserted.
 */
using System;
using System.Collections.Generic;
using Comfort.Common;
using EFT;
using EFT.InventoryLogic;
using UnityEngine;
using Xunit;
using Hands = EFT.Player.AbstractHandsController;
using ItemHands = EFT.Player.ItemHandsController;
using Meds = EFT.Player.MedsController;

namespace Player.Tests
{
	public class HandsTests
	{
		private static Hands Set(EFT.Player player, Item item)
		{
			GInterface93 got = null;
			player.SetItemInHands(item, r => got = r.Value);
			return (Hands)got;
		}

		private static IResult Move(World world, Item item, IContainer to)
		{
			IResult got = null;
			// Executes a GClass2188 with id 0 that moves the item to the given container, and
			// keeps the result passed to the callback.
			world.Player.GClass2100_0.Execute(new GClass2188(0, world.Player.GClass2100_0, item, new ItemAddress(to)), r => got = r);
			return got;
		}

		private static Slot Backpack(World world) => world.Backpack.Slots[0];

		[Fact]
		public void SetItemInHandsSwapsInTheControllerOfTheItemKind()
		{
			World w = new World();
			Item knife = new Item("knife");
			new KnifeComponent(knife);
			// Items pair with the expected controller types by index. Meds and food both get
			// MedsController, and a plain Item with a UsePrefab gets QuickUseItemController.
			Item[] items = { w.Weapon, new GClass2079("grenade"), new GClass2067("meds"), new GClass2059("food"), knife, new GClass2074("usable"), new Item("quick") { UsePrefab = "prefab" } };
			Type[] types = { typeof(EFT.Player.FirearmController), typeof(EFT.Player.GrenadeController), typeof(Meds), typeof(Meds), typeof(EFT.Player.KnifeController), typeof(EFT.Player.UsableItemController), typeof(EFT.Player.QuickUseItemController) };
			Hands[] got = new Hands[7];
			for (int i = 0; i < 7; i++)
			{
				Hands old = w.Player.HandsController;
				// The weapon already sits in its primary slot. Each later item is first put in the
				// backpack so that it is reachable.
				if (i > 0)
				{
					Backpack(w).Add(items[i]);
				}
				got[i] = Set(w.Player, items[i]);
				Assert.IsType(types[i], got[i]);
				Assert.Same(got[i], w.Player.HandsController);
				Assert.Same(items[i], got[i].Item);
				// The replaced controller must evaluate as false, as a destroyed or null Unity
				// object does.
				Assert.False(old);
			}
			Assert.Same(w.Equipment.GetSlot(EquipmentSlot.FirstPrimaryWeapon), w.Player.Slot_0);
			// Meds default to body part Common, and food defaults to an amount of 1.
			Assert.Equal(EBodyPart.Common, ((Meds)got[2]).BodyPart);
			Assert.Equal(1f, ((Meds)got[3]).Amount);
		}

		[Fact]
		public void RefusedItemsGiveNullAndUnreachableOnesTheFirstAvailable()
		{
			World w = new World();
			Item plain = new Item("plain");
			Backpack(w).Add(plain);
			ItemHands usable = (ItemHands)Set(w.Player, w.Weapon);
			usable.SetCompassState(true);
			// A null item and a plain item of no handled kind both give null, leave the weapon's
			// controller in place and close the compass.
			Assert.Null(Set(w.Player, null));
			Assert.Null(Set(w.Player, plain));
			Assert.Same(usable, w.Player.HandsController);
			Assert.False(usable.CurrentCompassState);
			w.Player.GClass2100_0.IsChangingWeapon = true;
			// While a weapon change is in progress, a new request is refused.
			Assert.Null(Set(w.Player, w.Weapon));
			w.Player.GClass2100_0.IsChangingWeapon = false;
			// A med in no container is unreachable, so the first available item, the weapon, is
			// taken. Once the primary slot is emptied, the result is empty hands.
			Assert.Same(w.Weapon, Set(w.Player, new GClass2067("loose")).Item);
			w.Equipment.GetSlot(EquipmentSlot.FirstPrimaryWeapon).RemoveItem();
			Assert.IsType<EFT.Player.EmptyHandsController>(Set(w.Player, new GClass2067("loose")));
		}

		[Fact]
		public void MovingTheItemInHandsSwapsInItsReplacement()
		{
			World w = new World();
			Set(w.Player, w.Weapon);
			Assert.True(Move(w, w.Weapon, Backpack(w)).Succeed);
			Assert.IsType<EFT.Player.EmptyHandsController>(w.Player.HandsController);
			Assert.True(Move(w, w.Weapon, w.Equipment.GetSlot(EquipmentSlot.FirstPrimaryWeapon)).Succeed);
			Assert.Same(w.Weapon, w.Player.HandsController.Item);
			Item knife = new Item("knife");
			new KnifeComponent(knife);
			// With a knife in the scabbard, moving the weapon away swaps the knife into hands
			// instead of leaving them empty.
			w.Equipment.GetSlot(EquipmentSlot.Scabbard).Add(knife);
			Move(w, w.Weapon, Backpack(w));
			Assert.Same(knife, w.Player.HandsController.Item);
		}

		[Fact]
		public void TheWeaponThrownFromHandsIsDrawnWhenPickedUpIntoItsSlot()
		{
			World w = new World();
			Item usable = new GClass2074("usable");
			w.Equipment.GetSlot(EquipmentSlot.Scabbard).Add(usable);
			Set(w.Player, w.Weapon);
			// Executing a GClass1309 on the weapon takes it out of hands, and the usable item in
			// the scabbard replaces it.
			w.Player.GClass2100_0.Execute(w.Player.ToInventoryOperation(new GClass1309 { ItemId = "weapon" }).Value, null);
			Assert.Same(usable, w.Player.HandsController.Item);
			GClass1284 primary = new GClass1284 { ParentId = "profile", ContainerId = "FirstPrimaryWeapon" };
			// Picking the weapon back into its primary slot with a GClass1291 draws it again with
			// a FirearmController.
			w.Player.GClass2100_0.Execute(w.Player.ToInventoryOperation(new GClass1291 { ItemId = "weapon", To = primary }).Value, null);
			Assert.Same(w.Weapon, w.Equipment.GetSlot(EquipmentSlot.FirstPrimaryWeapon).ContainedItem);
			Assert.IsType<EFT.Player.FirearmController>(w.Player.HandsController);
			Assert.Same(w.Weapon, w.Player.HandsController.Item);
		}

		[Fact]
		public void HandsTakeOneOperationAndKeepAGrenadeMidThrow()
		{
			World w = new World();
			var events = new List<CommandStatus>();
			w.Player.GClass2100_0.OnInOutProcess += e => events.Add(e.Status);
			Set(w.Player, w.Weapon);
			Move(w, new Item("plain"), Backpack(w));
			// Moving an unrelated item while holding the weapon raises exactly one Begin and
			// Succeed pair.
			Assert.Equal(new[] { CommandStatus.Begin, CommandStatus.Succeed }, events);
			var grenade = new GClass2079("grenade");
			w.Equipment.GetSlot(EquipmentSlot.Holster).Add(grenade);
			// Any non-null current operation marks the grenade controller as busy. Moving the
			// grenade then fails with the fixed text, and it stays in hands.
			Set(w.Player, grenade).CurrentHandsOperation = "throw";
			Assert.Equal("Cannot remove grenade while throwing it", Move(w, grenade, Backpack(w)).Error);
			Assert.Same(grenade, w.Player.HandsController.Item);
		}

		[Fact]
		public void DropBackpackDropsTheBackpackAndTheItemInHandsItHolds()
		{
			World w = new World();
			var meds = new GClass2067("meds");
			Backpack(w).Add(meds);
			Set(w.Player, meds);
			// The meds in hands live in the backpack, so dropping the backpack also leaves the
			// hands empty.
			w.Player.DropBackpack();
			Assert.Null(w.Equipment.GetSlot(EquipmentSlot.Backpack).ContainedItem);
			Assert.IsType<EFT.Player.EmptyHandsController>(w.Player.HandsController);
		}

		[Fact]
		public void TakingTheMagazineOutOrFoldingKeepsTheWeaponInHands()
		{
			World w = new World();
			var events = new List<CommandStatus>();
			w.Player.GClass2100_0.OnInOutProcess += e => events.Add(e.Status);
			var magazine = new GClass2026("magazine");
			w.Weapon.Slots[0].Add(magazine);
			Hands hands = Set(w.Player, w.Weapon);
			// While a reload is running, the magazine cannot leave the weapon.
			hands.CurrentHandsOperation = "reload";
			Assert.Equal("hands controller can't perform this operation", Move(w, magazine, Backpack(w)).Error);
			hands.CurrentHandsOperation = null;
			Assert.True(Move(w, magazine, Backpack(w)).Succeed);
			Assert.Same(magazine, Backpack(w).ContainedItem);
			Item pistol = new Item("pistol");
			w.Equipment.GetSlot(EquipmentSlot.Holster).Add(pistol);
			// Folding the weapon in hands and folding a pistol in the holster each run as an
			// operation without replacing the controller.
			foreach (FoldableComponent fold in new[] { new FoldableComponent(w.Weapon), new FoldableComponent(pistol) })
			{
				w.Player.GClass2100_0.Execute(new GClass2180(0, w.Player.GClass2100_0, fold, true), null);
				Assert.True(fold.Folded);
			}
			Assert.Same(hands, w.Player.HandsController);
			// Three pairs: the magazine move and the two folds. The refused move raises no events.
			Assert.Equal(new[] { CommandStatus.Begin, CommandStatus.Succeed, CommandStatus.Begin, CommandStatus.Succeed, CommandStatus.Begin, CommandStatus.Succeed }, events);
		}

		[Fact]
		public void DropBackpackFirstClosesTheCompassAndIsRefusedWhileBusy()
		{
			World w = new World();
			Slot backpack = w.Equipment.GetSlot(EquipmentSlot.Backpack);
			w.Equipment.GetSlot(EquipmentSlot.Compass).Add(new Item("compass"));
			ItemHands hands = (ItemHands)Set(w.Player, w.Weapon);
			var context = w.Player.MovementContext;
			// Each action makes the player busy in one way, and DropBackpack must then leave the
			// backpack in its slot. The loop clears every flag afterwards so that each case is
			// tested alone.
			Action[] busy =
			{
				() => hands.SetCompassState(true),
				() => context.StationaryWeapon = new StationaryWeapon(),
				() => hands.CurrentHandsOperation = new GClass2191(0, null, null, "zone", default, default, null, 1f),
				() => context.IsAnimatorInteractionOn = true,
				() => context.IsSprintEnabled = true
			};
			foreach (Action makeBusy in busy)
			{
				makeBusy();
				w.Player.DropBackpack();
				Assert.Same(w.Backpack, backpack.ContainedItem);
				context.StationaryWeapon = null;
				hands.CurrentHandsOperation = null;
				context.IsAnimatorInteractionOn = context.IsSprintEnabled = false;
			}
			// The compass opened in the first case must have been closed by DropBackpack, even
			// though that drop was refused.
			Assert.False(hands.CurrentCompassState);
		}

		[Fact]
		public void ThrowGrenadeDiscardsTheItemInHands()
		{
			World w = new World();
			w.Player.Physical.LowThrowStaminaCost = 0.25f;
			var grenade = new GClass2079("grenade");
			// A grenade in no container cannot be thrown.
			Assert.Equal("Can't find container for item: grenade", w.Player.ThrowGrenade(grenade, false, false).Error.ToString());
			Backpack(w).Add(grenade);
			Set(w.Player, grenade);
			// With its last argument true, the throw keeps the grenade in the backpack and leaves
			// stamina at 1.
			Assert.Same(grenade, w.Player.ThrowGrenade(grenade, true, true).Value.Grenade);
			Assert.Same(grenade, Backpack(w).ContainedItem);
			Assert.Equal(1f, w.Player.Physical.Stamina);
			// With its last argument false, the grenade leaves the backpack and the low throw
			// costs LowThrowStaminaCost: 1 − 0.25 = 0.75.
			Assert.True(w.Player.ThrowGrenade(grenade, true, false).Value.LowThrow);
			Assert.Equal(0.75f, w.Player.Physical.Stamina);
			Assert.Null(Backpack(w).ContainedItem);
		}

		[Fact]
		public void FaceshieldMarkOperationRunsFourShotsPerFixedStep()
		{
			World w = new World();
			var shield = new FaceShieldComponent(new Item("shield"));
			Time.time = 1f;
			// Of five calls at the same Time.time, only four register a hit. One more registers
			// once time moves on to 1.1.
			for (int i = 0; i < 5; i++)
			{
				w.Player.FaceshieldMarkOperation(shield, false);
			}
			Assert.Equal(4, shield.Hits);
			Time.time = 1.1f;
			w.Player.FaceshieldMarkOperation(shield, false);
			Assert.Equal(5, shield.Hits);
		}

		[Fact]
		public void CarryingWeightModifiersMultiply()
		{
			World w = new World();
			w.Player.Skills.CarryingWeightRelativeModifier = 1.2f;
			w.Player.ActiveHealthController.CarryingWeightRelativeModifier = 0.5f;
			// The player's modifier is the product of the skills and health modifiers: 1.2 × 0.5 =
			// 0.6.
			Assert.Equal(0.6f, w.Player.CarryingWeightRelativeModifier, 4);
		}

		[Fact]
		public void BeginSetInHandsRaisesBeginThenEnd()
		{
			World w = new World();
			var events = new List<CommandStatus>();
			w.Player.GClass2100_0.OnInOutProcess += e => events.Add(e.Status);
			// A null item returns null and raises no events. Only the weapon's Begin and Succeed
			// are recorded.
			Assert.Null(w.Player.BeginSetInHands(null));
			w.Player.BeginSetInHands(w.Weapon);
			Assert.Same(w.Weapon, w.Player.HandsController.Item);
			Assert.Equal(new[] { CommandStatus.Begin, CommandStatus.Succeed }, events);
		}
	}
}
