/*
 * Drives the player's inventory controller, reached as C through GClass2100_0, on the World held
 * by each test instance. It covers network transactions and their refusal for a dead player,
 * locking and blocked inventories, and magazine checks that run on simulated time and record
 * levels in the profile's CheckedMagazines. It also covers operations that put items into the
 * GameWorld loot list. xUnit creates a new instance for each test, so each test gets its own world
 * through w.
 */
using System.Collections.Generic;
using Comfort.Common;
using EFT;
using EFT.HealthSystem;
using EFT.InventoryLogic;
using UnityEngine;
using Xunit;

namespace Player.Tests
{
	public class InventoryControllerTests
	{
		/// <summary>
		/// An effect that also implements GInterface189. Placing it on the Common body part makes a
		/// later toggle come out as GClass2198.
		/// </summary>
		private class Blocking : IEffect, GInterface189
		{
		}

		private readonly World w = new World();

		private GClass2100 C => this.w.Player.GClass2100_0;

		private TogglableComponent Light()
		{
			Item helmet = new GClass1989("helmet");
			this.w.Equipment.GetSlot(EquipmentSlot.Headwear).Add(helmet);
			// The last toggle is set 3 seconds in the past, so that the first toggle follows an
			// idle light.
			return new TogglableComponent(helmet) { LastToggleTime = Time.time - 3f };
		}

		private static GClass2026 Mag(string id, int count, Slot slot)
		{
			GClass2026 mag = new GClass2026(id) { Count = count, MaxCount = 30 };
			slot.Add(mag);
			return mag;
		}

		[Fact]
		public async System.Threading.Tasks.Task TransactionRunsForTheLivingAndFailsForTheDead()
		{
			TogglableComponent light = this.Light();
			Assert.True((await this.C.TryRunNetworkTransaction(light.Set(true, true, false))).Succeed);
			Assert.True(light.On);
			this.w.Player.ActiveHealthController.IsAlive = false;
			// The refused transaction leaves the light on.
			Assert.Equal("Player is dead", (await this.C.TryRunNetworkTransaction(light.Set(false, true, false))).Error);
			Assert.True(light.On);
		}

		[Fact]
		public void LockFollowsStatusAndBlockedInventoriesRefuse()
		{
			bool seen = false;
			this.C.OnLockedStatusChanged += (bool locked) => seen = locked;
			// Locked mirrors the player's EProcessStatus_0 in both directions, and the change
			// event reports the new lock state.
			this.C.Locked = true;
			Assert.Equal(EFT.Player.EProcessStatus.Locked, this.w.Player.EProcessStatus_0);
			Assert.True(seen);
			this.w.Player.EProcessStatus_0 = EFT.Player.EProcessStatus.Idle;
			Assert.False(this.C.Locked);
			Assert.True(this.w.Weapon.CheckAction(null));
			this.C.InventoryBlocked = true;
			Assert.False(this.w.Weapon.CheckAction(null));
			World other = new World();
			string error = null;
			// The other world's player tries to move its weapon into this world's blocked
			// backpack. The move is refused with the fixed text, and the backpack stays empty.
			other.Player.GClass2100_0.Execute(new GClass2166(1, other.Player.GClass2100_0, other.Weapon, new ItemAddress(this.w.Backpack.Slots[0])), (IResult r) => error = r.Error);
			Assert.Equal("Inventory profile is blocked", error);
			Assert.Null(this.w.Backpack.Slots[0].ContainedItem);
		}

		[Fact]
		public void MagazineCheckTakesItsTimeAndASecondStopsTheFirst()
		{
			Singleton<GClass1103>.Instance.BaseCheckTime = 10f;
			this.w.Player.Profile.Skills.MagDrillsInventoryCheckSpeed = 20f;
			GClass2026 a = Mag("a", 5, this.w.Weapon.Slots[0]);
			GClass2026 b = Mag("b", 5, this.w.Backpack.Slots[0]);
			a.CheckTimeModifier = 5f;
			List<string> events = new List<string>();
			// Each event is recorded as the id, the speed × 10 truncated to an integer, and the on
			// flag. For example, speed 8.5 on a gives "a85True".
			this.C.OnCheckMagazine += (GClass2026 m, float speed, bool on) => events.Add(m.Id + (int)(speed * 10f) + on);
			// Each new check ends the running one: a starts, b stops it, and a stops b and starts
			// again. Only the last check on a can finish.
			this.C.InventoryCheckMagazine(a, false);
			this.C.InventoryCheckMagazine(b, false);
			this.C.InventoryCheckMagazine(a, false);
			// Nothing is recorded at 8.4 seconds and a is recorded by 8.6, so the finishing check
			// on a completes between those times.
			Time.Advance(8.4f);
			Assert.Empty(this.w.Player.Profile.CheckedMagazines);
			Time.Advance(0.2f);
			Assert.Equal(new[] { "a85True", "a85False", "b80True", "b80False", "a85True", "a85False" }, events);
			Assert.Equal(new[] { "a" }, this.w.Player.Profile.CheckedMagazines.Keys);
		}

		[Fact]
		public void StrictAndAmmoDependChecksSetLevels()
		{
			Dictionary<string, int> known = this.w.Player.Profile.CheckedMagazines;
			GClass2026 empty = Mag("empty", 0, this.w.Weapon.Slots[0]);
			GClass2026 part = Mag("part", 5, this.w.Backpack.Slots[0]);
			int notified = 0;
			this.C.OnMagazineChecked += (string name) => notified++;
			this.C.StrictCheckMagazine(empty, true, 1, true);
			this.C.StrictCheckMagazine(empty, true, 1, true);
			this.C.StrictCheckMagazine(part, true, 1, true);
			// The repeated strict check on the empty magazine does not notify again. The empty
			// magazine ends at level 2 and the partly filled one at level 1.
			Assert.Equal(2, notified);
			Assert.Equal(2, known["empty"]);
			Assert.Equal(1, known["part"]);
			int calls = 0;
			this.C.CheckMagazineAmmoDepend(part, () => calls++, true);
			Assert.True(known.ContainsKey("part"));
			// Passing true as the fourth argument removes the entry that the three-argument call
			// kept.
			this.C.CheckMagazineAmmoDepend(part, () => calls++, true, true);
			Assert.False(known.ContainsKey("part"));
			// Filled to its capacity of 30, the magazine is recorded at level 2. The callback ran
			// on each of the three calls.
			part.Count = 30;
			this.C.CheckMagazineAmmoDepend(part, () => calls++, false);
			Assert.Equal(2, known["part"]);
			Assert.Equal(3, calls);
		}

		[Fact]
		public void ThrowToggleAndSetupPutItemsInTheWorld()
		{
			this.w.Player.Transform.position = new Vector3(1f, 2f, 3f);
			this.C.ThrowItem(this.w.Backpack);
			Assert.Null(this.w.Equipment.GetSlot(EquipmentSlot.Backpack).ContainedItem);
			LootItem loot = Singleton<GameWorld>.Instance.LootItems[0];
			Assert.Same(this.w.Backpack, loot.Item);
			// The thrown backpack becomes the first loot item, at the player's height of 2.
			Assert.Equal(2f, loot.transform.position.y);
			Assert.IsType<Class1774>(this.Light().Set(true, true, false).Value);
			this.C.SetupItem(this.w.Weapon, "zone", new Vector3(5f, 0f, 0f), Quaternion.identity, 1f);
			Assert.Equal(5f, Singleton<GameWorld>.Instance.LootItems[1].transform.position.x);
		}

		[Fact]
		public void QuickOrBlockedTogglesTakeTheBaseAndThrowsStopChecks()
		{
			TogglableComponent light = this.Light();
			GClass2164 first = light.Set(true, true, false).Value;
			GClass2164 quick = light.Set(true, true, false).Value;
			this.C.ThrowItem(this.w.Backpack);
			light.LastToggleTime = Time.time - 3f;
			this.w.Player.ActiveHealthController.Effects[EBodyPart.Common] = new List<IEffect> { new Blocking() };
			GClass2164 blocked = light.Set(true, true, false).Value;
			Assert.Equal(typeof(GClass2198), quick.GetType());
			Assert.Equal(typeof(GClass2198), blocked.GetType());
			// Ids rise from the first toggle: quick gets first + 1 and blocked gets first + 3,
			// with the ThrowItem call between them.
			Assert.Equal(new[] { first.Id + 1, first.Id + 3 }, new int[] { quick.Id, blocked.Id });
			GClass2026 mag = Mag("mag", 5, this.w.Weapon.Slots[0]);
			this.C.InventoryCheckMagazine(mag, false);
			// Throwing the weapon that holds the magazine under check stops the check, so nothing
			// is recorded even after 100 seconds.
			this.C.ThrowItem(this.w.Weapon);
			Time.Advance(100f);
			Assert.Empty(this.w.Player.Profile.CheckedMagazines);
		}
	}
}
