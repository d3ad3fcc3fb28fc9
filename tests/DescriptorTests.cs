/*
 * Checks that Player.ToInventoryOperation turns each kind of inventory descriptor into an
 * operation of the matching type, carrying the objects the descriptor names by id. It also checks
 * that lookups which fail on a missing item, container or controller, on distance or on ownership
 * come back as errors with fixed texts. Every test builds a fresh World with a player, a weapon, a
 * backpack and equipment. The helpers At, Error and Loot build addresses, read error texts and
 * register loot in the GameWorld singleton. A descriptor type the converter has no case for makes
 * it throw instead of returning an error.
 */
using System;
using Comfort.Common;
using EFT;
using EFT.InventoryLogic;
using UnityEngine;
using Xunit;

namespace Player.Tests
{
	public class DescriptorTests
	{
		private const string W = "weapon";

		/// <summary>
		/// A descriptor subtype with no case in the converter. UnknownKindThrows uses it to reach
		/// the unknown-type exception, whose message carries this nested type's full name.
		/// </summary>
		private class UnknownDescriptor : GClass1290
		{
		}

		/// <summary>
		/// Builds an address from a parent id and a container id. For example, At("backpack",
		/// "main") resolves to the backpack's first slot, as the rows in EachKindGivesItsOperation
		/// expect.
		/// </summary>
		private static GClass1284 At(string parentId, string containerId)
		{
			return new GClass1284 { ParentId = parentId, ContainerId = containerId };
		}

		/// <summary>
		/// Converts the descriptor for the world's player and renders only its error. A successful
		/// result carries a null Error, so this helper is only for descriptors that are expected to
		/// fail.
		/// </summary>
		private static string Error(World world, GClass1290 descriptor)
		{
			return world.Player.ToInventoryOperation(descriptor).Error.ToString();
		}

		/// <summary>
		/// Creates a LootItem on a new GameObject, holding an item with the given id at the given
		/// position. It then registers the loot in the GameWorld singleton so that descriptors can
		/// find it by id. Position matters: loot at x = 100 is refused as too far.
		/// </summary>
		private static LootItem Loot(string id, Vector3 position)
		{
			LootItem loot = new GameObject().AddComponent<LootItem>();
			loot.Item = new Item(id);
			loot.transform.position = position;
			Singleton<GameWorld>.Instance.RegisterLoot(loot);
			return loot;
		}

		/// <summary>
		/// Each row pairs a descriptor with the expected object and a projection over the resulting
		/// GClass2164. The projection's cast checks the operation's concrete type, and its result
		/// checks what the operation carries.
		/// </summary>
		[Fact]
		public void EachKindGivesItsOperation()
		{
			World world = new World();
			EFT.Player player = world.Player;
			Item weapon = world.Weapon;
			// A second item with id "rig", placed in the holster, so that descriptors with Item1Id
			// can resolve a second item next to the weapon.
			Item rig = new GClass2036("rig");
			world.Equipment.GetSlot(EquipmentSlot.Holster).Add(rig);
			IContainer main = world.Backpack.Slots[0];
			IContainer primary = world.Equipment.GetSlot(EquipmentSlot.FirstPrimaryWeapon);
			// Registered at the origin, unlike the loot at x = 100 that
			// ItemsFarAwayOrOfAnotherPlayerAreRefused expects to be refused as too far.
			Item loot = Loot("loot", default(Vector3)).Item;
			StationaryWeapon stationary = new StationaryWeapon { Item = new Item("mg") };
			Singleton<GameWorld>.Instance.RegisterStationaryWeapon(stationary);
			// The rows below expect the converter to return these same component instances. The
			// KeyComponent is built on the weapon but not kept.
			TogglableComponent toggle = new TogglableComponent(weapon);
			FoldableComponent fold = new FoldableComponent(weapon);
			FaceShieldComponent shield = new FaceShieldComponent(weapon);
			TagComponent tag = new TagComponent(weapon);
			MapComponent map = new MapComponent(weapon);
			new KeyComponent(weapon);
			LockableComponent lockable = new LockableComponent(world.Backpack);
			GClass1284 toMain = At("backpack", "main");
			// Parent "profile" with container FirstPrimaryWeapon resolves to the primary slot; the
			// GClass1308 row expects its To1 container to be primary.
			GClass1284 fromPrimary = At("profile", "FirstPrimaryWeapon");
			// Tuples compare element by element, so a row with a pair or a quadruple checks every
			// item and container the operation carries.
			var cases = new (GClass1290 Descriptor, object Expected, Func<GClass2164, object> Carried)[]
			{
				(new GClass1291 { ItemId = "loot", To = toMain }, (loot, main), o => (((GClass2166)o).Item, o.To.Container)),
				(new GClass1293 { InternalOperationDescriptor = new GClass1295 { ItemId = W } }, weapon, o => ((GClass2184)o).InternalOperation.Item),
				(new GClass1294 { InternalOperationDescriptor = new GClass1295 { ItemId = W } }, weapon, o => ((GClass2185)o).InternalOperation.Item),
				(new GClass1303 { ItemId = W, From = fromPrimary, To = toMain }, (weapon, main), o => (((GClass2188)o).Item, o.To.Container)),
				(new GClass1304 { ItemId = "rig" }, rig, o => ((GClass2187)o).Item),
				(new GClass1305 { ItemId = W, From = fromPrimary, To = toMain }, (weapon, main), o => (((GClass2193)o).Item, o.To.Container)),
				(new GClass1306 { ItemId = W, Item1Id = "rig" }, (weapon, rig), o => (o.Item, ((GClass2186)o).Item1)),
				(new GClass1307 { ItemId = W, Item1Id = "rig" }, rig, o => ((GClass2199)o).Item1),
				(new GClass1308 { ItemId = W, To = toMain, Item1Id = "rig", To1 = fromPrimary }, (weapon, main, rig, primary), o => (o.Item, o.To.Container, ((GClass2195)o).Item1, ((GClass2195)o).To1.Container)),
				(new GClass1310 { ItemId = W, Value = true }, toggle, o => ((Class1774)o).Togglable),
				(new GClass1311 { ItemId = W, Value = true }, fold, o => ((GClass2180)o).Foldable),
				(new GClass1312 { ItemId = W }, shield, o => ((GClass2192)o).Shield),
				(new GClass1314 { ItemId = W, TargetItemId = "backpack" }, lockable, o => ((GClass2168)o).Lockable),
				(new GClass1316 { MapItemId = W }, map, o => ((GClass2171)o).Map),
				(new GClass1317 { MapItemId = W }, map, o => ((GClass2175)o).Map),
				(new GClass1318 { MapItemId = W }, map, o => ((GClass2172)o).Map),
				(new GClass1319(), player.Profile.Notes, o => ((GClass2165)o).Notes),
				(new GClass1322 { ItemId = W }, tag, o => ((GClass2196)o).Tag),
				(new GClass1323 { WeaponId = "mg" }, stationary, o => ((GClass2194)o).Weapon),
				(new GClass1324 { WeaponId = W }, weapon, o => ((GClass2201)o).Weapon)
			};
			// Every row must convert without error before its projection is applied. A wrong
			// operation type fails at the cast inside the projection.
			foreach (var c in cases)
			{
				GStruct265 result = player.ToInventoryOperation(c.Descriptor);
				Assert.Null(result.Error);
				Assert.Equal(c.Expected, c.Carried(result.Value));
			}
			// These descriptor types need no type-specific cast. Each must give an operation whose
			// Item is the weapon itself.
			foreach (GClass1290 descriptor in new GClass1290[] { new GClass1295 { ItemId = W }, new GClass1296 { ItemId = W }, new GClass1297 { ItemId = W }, new GClass1298 { ItemId = W }, new GClass1299 { ItemId = W }, new GClass1300 { ItemId = W }, new GClass1301 { ItemId = W }, new GClass1309 { ItemId = W }, new GClass1313 { ItemId = W } })
			{
				Assert.Same(weapon, player.ToInventoryOperation(descriptor).Value.Item);
			}
		}

		/// <summary>
		/// Error texts embed the ids, places and states involved.
		/// </summary>
		[Fact]
		public void ErrorsGiveTheirTexts()
		{
			World world = new World();
			// The toggle is switched on first, so that asking again for On = true gives the
			// already-in-state error.
			new TogglableComponent(world.Weapon) { On = true };
			Assert.Equal("Could not find item controller with id: nobody", Error(world, new GClass1291 { ItemId = W, To = At("nobody", "main") }));
			// The weapon sits in its primary slot, so a From address of backpack/main is rejected.
			// The text names both the claimed place and the real one.
			Assert.Equal("weapon is not located at backpack/main. It's at equipment/FirstPrimaryWeapon", Error(world, new GClass1303 { ItemId = W, From = At("backpack", "main"), To = At("backpack", "main") }));
			Assert.Equal("backpack doesn't have components of type TogglableComponent", Error(world, new GClass1310 { ItemId = "backpack", Value = true }));
			Assert.Equal("TogglableComponent of weapon is already in state True", Error(world, new GClass1310 { ItemId = W, Value = true }));
		}

		[Fact]
		public void LookupsFailOnWhatIsMissing()
		{
			World world = new World();
			Assert.Equal("Cannot find item with id: ghost", Error(world, new GClass1295 { ItemId = "ghost" }));
			Assert.Equal("Cannot find container pocket in backpack", Error(world, new GClass1291 { ItemId = W, To = At("backpack", "pocket") }));
			// An unknown controller id comes back as an error of type EFT.Player.GClass2470
			// instead of an exception.
			Assert.IsType<EFT.Player.GClass2470>(world.Player.FindControllerById("nobody").Error);
			// Two loot items share the id "loot". GetLootItem is expected to return the one
			// nearest the given point: the one at x = 1 rather than the one at x = 5, measured
			// from the origin.
			Loot("loot", new Vector3(5f, 0f, 0f));
			LootItem near = Loot("loot", new Vector3(1f, 0f, 0f));
			Assert.Same(near, EFT.Player.GetLootItem("loot", default(Vector3)));
			// For an unknown id, GetLootItem returns null rather than an error.
			Assert.Null(EFT.Player.GetLootItem("ghost", default(Vector3)));
			// The wrapping descriptors GClass1293 and GClass1294 pass the inner descriptor's
			// lookup error through unchanged.
			Assert.Equal("Cannot find item with id: ghost", Error(world, new GClass1293 { InternalOperationDescriptor = new GClass1295 { ItemId = "ghost" } }));
			Assert.Equal("Cannot find item with id: ghost", Error(world, new GClass1294 { InternalOperationDescriptor = new GClass1295 { ItemId = "ghost" } }));
			Assert.Equal("Cannot find item with id: ghost", Error(world, new GClass1324 { WeaponId = "ghost" }));
			// An id that exists but names an item of the wrong kind gets its own text, separate
			// from the not-found text.
			Assert.Equal("Item with id backpack is not a weapon", Error(world, new GClass1324 { WeaponId = "backpack" }));
		}

		[Fact]
		public void ItemsFarAwayOrOfAnotherPlayerAreRefused()
		{
			World world = new World();
			Loot("far", new Vector3(100f, 0f, 0f));
			Assert.Equal("Item with id far is too far", Error(world, new GClass1295 { ItemId = "far" }));
			Equipment other = new Equipment("other");
			other.GetSlot(EquipmentSlot.Backpack).Add(new CompoundItem("bag", "main"));
			// Creating a second player whose backpack holds "bag" makes that id findable, but the
			// item belongs to someone else.
			EFT.Player.Create(new Profile("stranger", "Stranger", new InventoryClass(other, null)), () => 1f, () => 0.5f);
			Assert.Equal("Item with id bag belongs to another player", Error(world, new GClass1295 { ItemId = "bag" }));
		}

		[Fact]
		public void FoldNeedsAnUnblockedComponent()
		{
			World world = new World();
			Assert.Equal("weapon doesn't have components of type FoldableComponent", Error(world, new GClass1311 { ItemId = W, Value = true }));
			// With BlockFolding set, the request is refused before any state comparison is made.
			FoldableComponent fold = new FoldableComponent(world.Weapon) { BlockFolding = true };
			Assert.Equal("Cannot fold item with BlockFolding property", Error(world, new GClass1311 { ItemId = W, Value = true }));
			// With blocking cleared, Value = false on a fresh component gives the already-in-state
			// error. This shows that a new FoldableComponent starts unfolded.
			fold.BlockFolding = false;
			Assert.Equal("FoldableComponent of weapon is already in state False", Error(world, new GClass1311 { ItemId = W, Value = false }));
		}

		[Fact]
		public void UnknownKindThrows()
		{
			// An unknown descriptor kind throws GException4 rather than returning an error result.
			GException4 exception = Assert.Throws<GException4>(() => new World().Player.ToInventoryOperation(new UnknownDescriptor()));
			Assert.Equal("Inventory operation of unknown type: Player.Tests.DescriptorTests+UnknownDescriptor", exception.Message);
		}
	}
}
