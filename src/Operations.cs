/*
 * Defines inventory operations. Each has an id and the controller that runs it, and some also have
 * an item and a destination address. Run does the work and returns an error, or null on success.
 * The base Run moves the item into the destination slot. Overrides instead toggle or fold a
 * component, count face-shield hits, record a checked magazine, or drop the item as loot through
 * the shared method_0. Subclasses that do not override Run carry data for other code and do
 * nothing when run unless they set both Item and To.
 */
using System.Collections.Generic;
using Comfort.Common;
using EFT;
using EFT.InventoryLogic;
using UnityEngine;

public class Class1773 : GClass2197
{
	public Class1773(ushort id, GClass2100 controller, Item item, Player player, bool downDirection) : base(id, controller, item)
	{
		this.Player = player;
		this.DownDirection = downDirection;
	}

	public readonly Player Player;

	public readonly bool DownDirection;

	/// <summary>
	/// The item leaves the inventory and lies as loot where the player stands.
	/// </summary>
	public override GClass2458 Run()
	{
		// With no player, the item is dropped at the world origin; in every case it is dropped
		// with no rotation.
		this.method_0((this.Player != null) ? this.Player.Transform.position : default(Vector3), Quaternion.identity);
		return null;
	}
}

public class Class1774 : GClass2198
{
	/// <summary>
	/// The value is the opposite of the component's state at construction, and the inherited Run
	/// sets On to that captured value. For example, if On is false, Value is true: running once
	/// turns the component on, and running again leaves it on.
	/// </summary>
	public Class1774(ushort id, GClass2100 controller, TogglableComponent togglable, Player player) : base(id, controller, togglable, !togglable.On)
	{
		this.Player = player;
	}

	public readonly Player Player;
}

public class GClass2120
{
}

/// <summary>
/// An inventory operation: its id and the controller that runs it.
/// </summary>
public class GClass2164 : GInterface235
{
	public GClass2164(ushort id, GClass2100 controller)
	{
		this.Id = id;
		this.Controller = controller;
	}

	public readonly ushort Id;

	public readonly GClass2100 Controller;

	/// <summary>
	/// The item the operation acts on, if any, and where it goes, if it moves.
	/// </summary>
	public Item Item;

	public ItemAddress To;

	/// <summary>
	/// Does the operation's work: an item with a destination is put there. Returns the error, if any.
	/// </summary>
	public virtual GClass2458 Run()
	{
		// The destination's container must be a Slot, because the cast throws for any other
		// container. When Item or To is missing, Run does nothing and still returns null.
		if (this.Item != null && this.To != null)
		{
			((Slot)this.To.Container).Add(this.Item);
		}
		return null;
	}

	/// <summary>
	/// The item leaves its container and lies in the world at the place given, as loot.
	/// </summary>
	protected void method_0(Vector3 position, Quaternion rotation)
	{
		((Slot)this.Item.Parent.Container).RemoveItem();
		// Each drop creates a new GameObject and registers it with the GameWorld singleton.
		LootItem lootItem = new GameObject().AddComponent<LootItem>();
		lootItem.Item = this.Item;
		lootItem.transform.position = position;
		lootItem.transform.rotation = rotation;
		Singleton<GameWorld>.Instance.RegisterLoot(lootItem);
	}
}

public class GClass2198 : GClass2164
{
	public GClass2198(ushort id, GClass2100 controller, TogglableComponent togglable, bool value) : base(id, controller)
	{
		this.Togglable = togglable;
		this.Value = value;
	}

	public readonly TogglableComponent Togglable;

	public readonly bool Value;

	public override GClass2458 Run()
	{
		// On is set to the captured value whether or not it already holds that value.
		this.Togglable.On = this.Value;
		return null;
	}
}

public class GClass2165 : GClass2164
{
	public GClass2165(ushort id, GClass2100 controller, List<string> notes, string note) : base(id, controller)
	{
		this.Notes = notes;
		this.Note = note;
	}

	public readonly List<string> Notes;

	public readonly string Note;
}

public class GClass2166 : GClass2164
{
	public GClass2166(ushort id, GClass2100 controller, Item item, ItemAddress to) : base(id, controller)
	{
		this.Item = item;
		this.To = to;
	}
}

public class GClass2168 : GClass2164
{
	public GClass2168(ushort id, GClass2100 controller, KeyComponent key, LockableComponent lockable) : base(id, controller)
	{
		this.Key = key;
		this.Lockable = lockable;
	}

	public readonly KeyComponent Key;

	public readonly LockableComponent Lockable;
}

public class GClass2169 : GClass2164
{
	public GClass2169(ushort id, GClass2100 controller, Item item, int index) : base(id, controller)
	{
		this.Item = item;
		this.Index = index;
	}

	public readonly int Index;
}

public class GClass2170 : GClass2164
{
	public GClass2170(ushort id, GClass2100 controller, bool checkStatus, int skillLevel, Item item, Profile profile) : base(id, controller)
	{
		this.CheckStatus = checkStatus;
		this.SkillLevel = skillLevel;
		this.Item = item;
		this.Profile = profile;
	}

	public readonly bool CheckStatus;

	public readonly int SkillLevel;

	public readonly Profile Profile;

	/// <summary>
	/// A checked magazine is recorded with its level; an unchecked one is forgotten.
	/// </summary>
	public override GClass2458 Run()
	{
		// A checked magazine stores the skill level under the item's id, and checking it again
		// with a new level replaces the stored value.
		if (this.CheckStatus)
		{
			this.Profile.CheckedMagazines[this.Item.Id] = this.SkillLevel;
		}
		else
		{
			this.Profile.CheckedMagazines.Remove(this.Item.Id);
		}
		return null;
	}
}

public class GClass2171 : GClass2164
{
	public GClass2171(ushort id, GClass2100 controller, MapComponent map, object marker) : base(id, controller)
	{
		this.Map = map;
		this.Marker = marker;
	}

	public readonly MapComponent Map;

	public readonly object Marker;
}

public class GClass2172 : GClass2164
{
	public GClass2172(ushort id, GClass2100 controller, MapComponent map, int x, int y) : base(id, controller)
	{
		this.Map = map;
		this.X = x;
		this.Y = y;
	}

	public readonly MapComponent Map;

	public readonly int X;

	public readonly int Y;
}

public class GClass2173 : GClass2164
{
	public GClass2173(ushort id, GClass2100 controller, List<string> notes, int index) : base(id, controller)
	{
		this.Notes = notes;
		this.Index = index;
	}

	public readonly List<string> Notes;

	public readonly int Index;
}

public class GClass2175 : GClass2164
{
	public GClass2175(ushort id, GClass2100 controller, MapComponent map, int x, int y, object marker) : base(id, controller)
	{
		this.Map = map;
		this.X = x;
		this.Y = y;
		this.Marker = marker;
	}

	public readonly MapComponent Map;

	public readonly int X;

	public readonly int Y;

	public readonly object Marker;
}

public class GClass2176 : GClass2164
{
	public GClass2176(ushort id, GClass2100 controller, List<string> notes, int index, string note) : base(id, controller)
	{
		this.Notes = notes;
		this.Index = index;
		this.Note = note;
	}

	public readonly List<string> Notes;

	public readonly int Index;

	public readonly string Note;
}

public class GClass2177 : GClass2164
{
	public GClass2177(ushort id, GClass2100 controller, string profileId, Item item) : base(id, controller)
	{
		this.ProfileId = profileId;
		this.Item = item;
	}

	public readonly string ProfileId;
}

public class GClass2178 : GClass2164
{
	public GClass2178(ushort id, GClass2100 controller, string profileId, Item item) : base(id, controller)
	{
		this.ProfileId = profileId;
		this.Item = item;
	}

	public readonly string ProfileId;
}

public class GClass2179 : GClass2164
{
	public GClass2179(ushort id, GClass2100 controller, Profile profile, Item item) : base(id, controller)
	{
		this.Profile = profile;
		this.Item = item;
	}

	public readonly Profile Profile;
}

public class GClass2180 : GClass2164
{
	public GClass2180(ushort id, GClass2100 controller, FoldableComponent foldable, bool value) : base(id, controller)
	{
		this.Foldable = foldable;
		this.Value = value;
		this.Item = foldable.Item;
		// To records the address the item is at when the operation is built. Run ignores it and
		// changes only Folded.
		this.To = foldable.Item.Parent;
	}

	public readonly FoldableComponent Foldable;

	public readonly bool Value;

	public override GClass2458 Run()
	{
		this.Foldable.Folded = this.Value;
		return null;
	}
}

public class GClass2182 : GClass2164
{
	public GClass2182(ushort id, GClass2100 controller, object items, string traderId) : base(id, controller)
	{
		this.Items = items;
		this.TraderId = traderId;
	}

	public readonly object Items;

	public readonly string TraderId;
}

public class GClass2184 : GClass2164
{
	public GClass2184(ushort id, GClass2100 controller, GClass2164 internalOperation) : base(id, controller)
	{
		// The wrapped operation is only stored. The inherited Run does not call it, and since Item
		// stays null, it does nothing.
		this.InternalOperation = internalOperation;
	}

	public readonly GClass2164 InternalOperation;
}

public class GClass2185 : GClass2164
{
	public GClass2185(ushort id, GClass2100 controller, GClass2164 internalOperation) : base(id, controller)
	{
		this.InternalOperation = internalOperation;
	}

	public readonly GClass2164 InternalOperation;
}

public class GClass2186 : GClass2164
{
	public GClass2186(ushort id, GClass2100 controller, Item item, Item item1) : base(id, controller)
	{
		this.Item = item;
		this.Item1 = item1;
	}

	public readonly Item Item1;
}

public class GClass2187 : GClass2164
{
	public GClass2187(ushort id, GClass2100 controller, GClass2036 item, Equipment equipment, GClass2100 targetController) : base(id, controller)
	{
		// This assignment goes to the class's own Item field, which hides the base one, so the
		// base Item stays null and the inherited Run does nothing.
		this.Item = item;
		this.Equipment = equipment;
		this.TargetController = targetController;
	}

	public readonly GClass2036 Item;

	public readonly Equipment Equipment;

	public readonly GClass2100 TargetController;
}

public class GClass2188 : GClass2164
{
	public GClass2188(ushort id, GClass2100 controller, Item item, ItemAddress to) : base(id, controller)
	{
		this.Item = item;
		this.To = to;
	}
}

public class GClass2189 : GClass2164
{
	public GClass2189(ushort id, GClass2100 controller, Item item) : base(id, controller)
	{
		this.Item = item;
	}
}

public class GClass2191 : GClass2164
{
	public GClass2191(ushort id, GClass2100 controller, Item item, string zone, Vector3 position, Quaternion rotation, Player player, float setupTime) : base(id, controller)
	{
		this.Item = item;
		this.Zone = zone;
		this.Position = position;
		this.Rotation = rotation;
		this.Player = player;
		this.SetupTime = setupTime;
	}

	public readonly string Zone;

	public readonly Vector3 Position;

	public readonly Quaternion Rotation;

	public readonly Player Player;

	public readonly float SetupTime;

	public override GClass2458 Run()
	{
		// Run uses only Position and Rotation to place the item; the zone, player and setup time
		// are kept for other code.
		this.method_0(this.Position, this.Rotation);
		return null;
	}
}

public class GClass2192 : GClass2164
{
	public GClass2192(ushort id, GClass2100 controller, FaceShieldComponent shield) : base(id, controller)
	{
		this.Shield = shield;
	}

	public readonly FaceShieldComponent Shield;

	public override GClass2458 Run()
	{
		this.Shield.Hits++;
		return null;
	}
}

public class GClass2193 : GClass2164
{
	public GClass2193(ushort id, GClass2100 controller, Item item, ItemAddress to, int count, GClass2100 targetController) : base(id, controller)
	{
		this.Item = item;
		this.To = to;
		// The inherited Run moves the whole item to To and does not apply Count.
		this.Count = count;
		this.TargetController = targetController;
	}

	public readonly int Count;

	public readonly GClass2100 TargetController;
}

public class GClass2194 : GClass2164
{
	public GClass2194(ushort id, GClass2100 controller, StationaryWeapon weapon) : base(id, controller)
	{
		this.Weapon = weapon;
	}

	public readonly StationaryWeapon Weapon;
}

public class GClass2195 : GClass2164
{
	public GClass2195(ushort id, GClass2100 controller, Item item, ItemAddress to, Item item1, ItemAddress to1) : base(id, controller)
	{
		this.Item = item;
		this.To = to;
		this.Item1 = item1;
		// The inherited Run moves only Item to To; it does not touch Item1 and To1.
		this.To1 = to1;
	}

	public readonly Item Item1;

	public readonly ItemAddress To1;
}

public class GClass2196 : GClass2164
{
	public GClass2196(ushort id, GClass2100 controller, TagComponent tag, string name, int color) : base(id, controller)
	{
		this.Tag = tag;
		this.Name = name;
		this.Color = color;
	}

	public readonly TagComponent Tag;

	public readonly string Name;

	public readonly int Color;
}

public class GClass2197 : GClass2164
{
	public GClass2197(ushort id, GClass2100 controller, Item item) : base(id, controller)
	{
		this.Item = item;
	}
}

public class GClass2199 : GClass2164
{
	public GClass2199(ushort id, GClass2100 controller, Item item, Item item1, int count) : base(id, controller)
	{
		this.Item = item;
		this.Item1 = item1;
		this.Count = count;
	}

	public readonly Item Item1;

	public readonly int Count;
}

public class GClass2200 : GClass2164
{
	public GClass2200(ushort id, GClass2100 controller, Item item, int index, bool simulate) : base(id, controller)
	{
		this.Item = item;
		this.Index = index;
		this.Simulate = simulate;
	}

	public readonly int Index;

	public readonly bool Simulate;
}

public class GClass2201 : GClass2164
{
	public GClass2201(ushort id, GClass2100 controller, Weapon weapon) : base(id, controller)
	{
		this.Weapon = weapon;
	}

	public readonly Weapon Weapon;
}
