using System;
using System.Collections.Generic;
using Comfort.Common;
using EFT;
using EFT.InventoryLogic;
using UnityEngine;
using Xunit;
using Hands = EFT.Player.AbstractHandsController;

namespace Player.Tests
{
	public class HandsTests
	{
		private static Hands Set(EFT.Player player, Item item)
		{
			Result<GInterface93>? got = null;
			player.SetItemInHands(item, r => got = r);
			return (Hands)got.Value.Value;
		}

		private static IResult Move(World world, Item item, IContainer to)
		{
			IResult got = null;
			world.Player.GClass2100_0.Execute(new GClass2188(0, world.Player.GClass2100_0, item, new ItemAddress(to)), r => got = r);
			return got;
		}

		private static Item Knife()
		{
			Item knife = new Item("knife");
			new KnifeComponent(knife);
			return knife;
		}

		private static Slot Main(World world)
		{
			return (Slot)world.Backpack.GetContainer("main");
		}

		[Fact]
		public void SetItemInHandsSwapsInTheControllerOfTheItemKind()
		{
			World w = new World();
			Item[] items = { w.Weapon, new GClass2079("grenade"), new GClass2067("meds"), new GClass2059("food"), Knife(), new GClass2074("usable"), new Item("quick") { UsePrefab = "prefab" } };
			Type[] types = { typeof(EFT.Player.FirearmController), typeof(EFT.Player.GrenadeController), typeof(EFT.Player.MedsController), typeof(EFT.Player.MedsController), typeof(EFT.Player.KnifeController), typeof(EFT.Player.UsableItemController), typeof(EFT.Player.QuickUseItemController) };
			for (int i = 0; i < items.Length; i++)
			{
				Hands old = w.Player.HandsController;
				if (i > 0)
				{
					Main(w).Add(items[i]);
				}
				Hands got = Set(w.Player, items[i]);
				Assert.IsType(types[i], got);
				Assert.Same(got, w.Player.HandsController);
				Assert.Same(items[i], got.Item);
				Assert.False(old);
			}
			Assert.Same(w.Equipment.GetSlot(EquipmentSlot.FirstPrimaryWeapon), w.Player.Slot_0);
		}

		[Fact]
		public void RefusedItemsGiveNullAndUnreachableOnesTheFirstAvailable()
		{
			World w = new World();
			Item plain = new Item("plain");
			Main(w).Add(plain);
			EFT.Player.ItemHandsController usable = (EFT.Player.ItemHandsController)Set(w.Player, w.Weapon);
			usable.SetCompassState(true);
			Assert.Null(Set(w.Player, null));
			Assert.Null(Set(w.Player, plain));
			Assert.Same(usable, w.Player.HandsController);
			Assert.False(usable.CurrentCompassState);
			w.Player.GClass2100_0.IsChangingWeapon = true;
			Assert.Null(Set(w.Player, w.Weapon));
			w.Player.GClass2100_0.IsChangingWeapon = false;
			Main(w).Add(new GClass2067("meds"));
			EFT.Player.MedsController meds = (EFT.Player.MedsController)Set(w.Player, w.Backpack.Slots[0].ContainedItem);
			Assert.Equal(EBodyPart.Common, meds.BodyPart);
			Main(w).Add(new GClass2059("food"));
			Assert.Equal(1f, ((EFT.Player.MedsController)Set(w.Player, w.Backpack.Slots[0].ContainedItem)).Amount);
			Assert.Same(w.Weapon, Set(w.Player, new GClass2067("loose")).Item);
			w.Equipment.GetSlot(EquipmentSlot.FirstPrimaryWeapon).RemoveItem();
			Assert.IsType<EFT.Player.EmptyHandsController>(Set(w.Player, new GClass2067("loose")));
		}

		[Fact]
		public void MovingTheItemInHandsSwapsInItsReplacement()
		{
			World w = new World();
			Slot primary = w.Equipment.GetSlot(EquipmentSlot.FirstPrimaryWeapon);
			Set(w.Player, w.Weapon);
			Assert.True(Move(w, w.Weapon, Main(w)).Succeed);
			Assert.IsType<EFT.Player.EmptyHandsController>(w.Player.HandsController);
			Assert.True(Move(w, w.Weapon, primary).Succeed);
			Assert.Same(w.Weapon, w.Player.HandsController.Item);
			Item knife = Knife();
			w.Equipment.GetSlot(EquipmentSlot.Scabbard).Add(knife);
			Move(w, w.Weapon, Main(w));
			Assert.Same(knife, w.Player.HandsController.Item);
		}

		[Fact]
		public void HandsTakeOneOperationAndKeepAGrenadeMidThrow()
		{
			World w = new World();
			List<CommandStatus> events = new List<CommandStatus>();
			w.Player.GClass2100_0.OnInOutProcess += e => events.Add(e.Status);
			Set(w.Player, w.Weapon);
			Item plain = new Item("plain");
			Assert.True(Move(w, plain, Main(w)).Succeed);
			Assert.Equal(new[] { CommandStatus.Begin, CommandStatus.Succeed }, events);
			GClass2079 grenade = new GClass2079("grenade");
			w.Equipment.GetSlot(EquipmentSlot.Holster).Add(grenade);
			Set(w.Player, grenade).CurrentHandsOperation = "throw";
			Assert.Equal("Cannot remove grenade while throwing it", Move(w, grenade, Main(w)).Error);
			Assert.Same(grenade, w.Player.HandsController.Item);
		}

		[Fact]
		public void DropBackpackDropsTheBackpack()
		{
			World w = new World();
			w.Player.DropBackpack();
			Assert.Null(w.Equipment.GetSlot(EquipmentSlot.Backpack).ContainedItem);
		}

		[Fact]
		public void DropBackpackFirstClosesTheCompassAndIsRefusedWhileBusy()
		{
			World w = new World();
			Slot backpack = w.Equipment.GetSlot(EquipmentSlot.Backpack);
			w.Equipment.GetSlot(EquipmentSlot.Compass).Add(new Item("compass"));
			EFT.Player.ItemHandsController hands = (EFT.Player.ItemHandsController)Set(w.Player, w.Weapon);
			GClass1397 context = w.Player.MovementContext;
			Action[] busy =
			{
				() => hands.SetCompassState(true),
				() => context.StationaryWeapon = new StationaryWeapon(),
				() => hands.CurrentHandsOperation = new GClass2191(0, w.Player.GClass2100_0, null, "zone", default(Vector3), default(Quaternion), w.Player, 1f),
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
			Assert.False(hands.CurrentCompassState);
		}

		[Fact]
		public void ThrowGrenadeDiscardsTheItemInHands()
		{
			World w = new World();
			GClass2079 grenade = new GClass2079("grenade");
			Assert.Equal("Can't find container for item: grenade", w.Player.ThrowGrenade(grenade, false, false).Error.ToString());
			Main(w).Add(grenade);
			Set(w.Player, grenade);
			Assert.Same(grenade, w.Player.ThrowGrenade(grenade, true, true).Value.Grenade);
			Assert.Same(grenade, Main(w).ContainedItem);
			GStruct268<EFT.Player.GClass1370> thrown = w.Player.ThrowGrenade(grenade, true, false);
			Assert.True(thrown.Value.LowThrow);
			Assert.Null(Main(w).ContainedItem);
		}

		[Fact]
		public void FaceshieldMarkOperationRunsFourShotsPerFixedStep()
		{
			World w = new World();
			FaceShieldComponent shield = new FaceShieldComponent(new Item("shield"));
			Time.time = 1f;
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
		public void BeginSetInHandsRaisesBeginThenEnd()
		{
			World w = new World();
			List<CommandStatus> events = new List<CommandStatus>();
			w.Player.GClass2100_0.OnInOutProcess += e => events.Add(e.Status);
			Assert.Null(w.Player.BeginSetInHands(null));
			Assert.NotNull(w.Player.BeginSetInHands(w.Weapon));
			Assert.Same(w.Weapon, w.Player.HandsController.Item);
			Assert.Equal(new[] { CommandStatus.Begin, CommandStatus.Succeed }, events);
			System.Collections.IEnumerator fake = w.Player.FakeCallbackCoroutine();
			Assert.True(fake.MoveNext());
			Assert.False(fake.MoveNext());
		}
	}
}
