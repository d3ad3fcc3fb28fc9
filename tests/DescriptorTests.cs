using System;
using System.Collections.Generic;
using Comfort.Common;
using EFT;
using EFT.InventoryLogic;
using UnityEngine;
using Xunit;

namespace Player.Tests
{
	public class DescriptorTests
	{
		private class UnknownDescriptor : GClass1290
		{
		}

		private class RemoveDescriptor : GClass1295
		{
		}

		private static GClass1284 At(string parentId, string containerId)
		{
			return new GClass1284 { ParentId = parentId, ContainerId = containerId };
		}

		private static LootItem Loot(string id, Vector3 position)
		{
			LootItem loot = new GameObject().AddComponent<LootItem>();
			loot.Item = new Item(id);
			loot.transform.position = position;
			Singleton<GameWorld>.Instance.RegisterLoot(loot);
			return loot;
		}

		[Fact]
		public void EachDescriptorGivesItsOperationWithTheWorldItems()
		{
			World world = new World();
			EFT.Player player = world.Player;
			Item weapon = world.Weapon;
			Item rig = new GClass2036("rig");
			world.Equipment.GetSlot(EquipmentSlot.Holster).Add(rig);
			IContainer main = world.Backpack.Slots[0];
			IContainer primary = world.Equipment.GetSlot(EquipmentSlot.FirstPrimaryWeapon);
			Item loot = Loot("loot", default(Vector3)).Item;
			StationaryWeapon stationary = new StationaryWeapon { Item = new Item("mg") };
			Singleton<GameWorld>.Instance.RegisterStationaryWeapon(stationary);
			TogglableComponent toggle = new TogglableComponent(weapon);
			FoldableComponent fold = new FoldableComponent(weapon);
			FaceShieldComponent shield = new FaceShieldComponent(weapon);
			TagComponent tag = new TagComponent(weapon);
			MapComponent map = new MapComponent(weapon);
			KeyComponent key = new KeyComponent(weapon);
			LockableComponent lockable = new LockableComponent(world.Backpack);
			List<string> notes = player.Profile.Notes;
			GClass1284 toMain = At("backpack", "main");
			GClass1284 fromPrimary = At("profile", "FirstPrimaryWeapon");
			var cases = new (GClass1290 Descriptor, object Expected, Func<GClass2164, object> Carried)[]
			{
				(new GClass1291 { ItemId = "loot", To = toMain }, (loot, main), o => (((GClass2166)o).Item, o.To.Container)),
				(new GClass1293 { InternalOperationDescriptor = new GClass1295 { ItemId = "weapon" } }, weapon, o => ((GClass2184)o).InternalOperation.Item),
				(new GClass1294 { InternalOperationDescriptor = new GClass1295 { ItemId = "weapon" } }, weapon, o => ((GClass2185)o).InternalOperation.Item),
				(new GClass1295 { ItemId = "weapon" }, weapon, o => ((GClass2189)o).Item),
				(new GClass1303 { ItemId = "weapon", From = fromPrimary, To = toMain }, (weapon, main), o => (((GClass2188)o).Item, o.To.Container)),
				(new GClass1304 { ItemId = "rig" }, (rig, world.Equipment), o => ((Item)((GClass2187)o).Item, ((GClass2187)o).Equipment)),
				(new GClass1305 { ItemId = "weapon", From = fromPrimary, To = toMain, Count = 2 }, (weapon, main, 2), o => (o.Item, o.To.Container, ((GClass2193)o).Count)),
				(new GClass1306 { ItemId = "weapon", Item1Id = "rig" }, (weapon, rig), o => (o.Item, ((GClass2186)o).Item1)),
				(new GClass1307 { ItemId = "weapon", Item1Id = "rig", Count = 3 }, (rig, 3), o => (((GClass2199)o).Item1, ((GClass2199)o).Count)),
				(new GClass1308 { ItemId = "weapon", To = toMain, Item1Id = "rig", To1 = fromPrimary }, (weapon, main, rig, primary), o => (o.Item, o.To.Container, ((GClass2195)o).Item1, ((GClass2195)o).To1.Container)),
				(new GClass1309 { ItemId = "weapon", DownDirection = true }, (weapon, true), o => (o.Item, ((Class1773)o).DownDirection)),
				(new GClass1310 { ItemId = "weapon", Value = true }, (toggle, true), o => (((Class1774)o).Togglable, ((Class1774)o).Value)),
				(new GClass1311 { ItemId = "weapon", Value = true }, (fold, true), o => (((GClass2180)o).Foldable, ((GClass2180)o).Value)),
				(new GClass1312 { ItemId = "weapon" }, shield, o => ((GClass2192)o).Shield),
				(new GClass1314 { ItemId = "weapon", TargetItemId = "backpack" }, (key, lockable), o => (((GClass2168)o).Key, ((GClass2168)o).Lockable)),
				(new GClass1316 { MapItemId = "weapon" }, map, o => ((GClass2171)o).Map),
				(new GClass1317 { MapItemId = "weapon" }, map, o => ((GClass2175)o).Map),
				(new GClass1318 { MapItemId = "weapon" }, map, o => ((GClass2172)o).Map),
				(new GClass1319 { Note = "n" }, notes, o => ((GClass2165)o).Notes),
				(new GClass1320 { Index = 1 }, notes, o => ((GClass2176)o).Notes),
				(new GClass1321 { Index = 1 }, notes, o => ((GClass2173)o).Notes),
				(new GClass1296 { ItemId = "weapon" }, weapon, o => ((GClass2179)o).Item),
				(new GClass1297 { ItemId = "weapon" }, weapon, o => ((GClass2178)o).Item),
				(new GClass1298 { ItemId = "weapon" }, weapon, o => ((GClass2177)o).Item),
				(new GClass1299 { ItemId = "weapon" }, weapon, o => ((GClass2170)o).Item),
				(new GClass1300 { ItemId = "weapon" }, weapon, o => ((GClass2169)o).Item),
				(new GClass1301 { ItemId = "weapon" }, weapon, o => ((GClass2200)o).Item),
				(new GClass1302 { TraderId = "trader" }, "trader", o => ((GClass2182)o).TraderId),
				(new GClass1313 { ItemId = "weapon" }, weapon, o => ((GClass2191)o).Item),
				(new GClass1322 { ItemId = "weapon" }, tag, o => ((GClass2196)o).Tag),
				(new GClass1323 { WeaponId = "mg" }, stationary, o => ((GClass2194)o).Weapon),
				(new GClass1324 { WeaponId = "weapon" }, weapon, o => ((GClass2201)o).Weapon)
			};
			foreach (var c in cases)
			{
				c.Descriptor.OperationId = 7;
				GStruct265 result = player.ToInventoryOperation(c.Descriptor);
				Assert.Null(result.Error);
				Assert.Equal(c.Expected, c.Carried(result.Value));
				Assert.Equal(7, result.Value.Id);
				Assert.Same(player.GClass2100_0, result.Value.Controller);
			}
		}
	}
}
