/*
 * Plain data classes that describe inventory operations and hold no behaviour. GClass1290 carries
 * the operation id that each class deriving from it inherits. Each subclass adds the item ids,
 * container names, counts, indices or placement data that one kind of operation needs. GClass1284
 * names a container, and GameWorld.ToItemAddress turns it into an ItemAddress.
 */
using UnityEngine;

/// <summary>
/// Names a container: the id of the item (or, for its equipment, the controller) that holds it, and its own id.
/// </summary>
public class GClass1284
{
	/// <summary>
	/// ToItemAddress first looks this id up as an item in every registered player's equipment and
	/// stash and in the loot, and only then as a controller id.
	/// </summary>
	public string ParentId;

	/// <summary>
	/// This id is looked up among the containers of the item or equipment found; if it is not
	/// there, ToItemAddress fails with an error naming both ids.
	/// </summary>
	public string ContainerId;
}

public class GClass1290
{
	/// <summary>
	/// A ushort, so the id ranges from 0 to 65535.
	/// </summary>
	public ushort OperationId;
}

public class GClass1291 : GClass1290
{
	public GClass1284 To;

	public string ItemId;
}

/// <summary>
/// Wraps a second descriptor, which may be any GClass1290 subclass, including another wrapper.
/// </summary>
public class GClass1293 : GClass1290
{
	public GClass1290 InternalOperationDescriptor;
}

public class GClass1294 : GClass1290
{
	public GClass1290 InternalOperationDescriptor;
}

public class GClass1295 : GClass1290
{
	public string ItemId;
}

public class GClass1296 : GClass1290
{
	public string ItemId;
}

public class GClass1297 : GClass1290
{
	public string ItemId;
}

public class GClass1298 : GClass1290
{
	public string ItemId;
}

public class GClass1299 : GClass1290
{
	public string ItemId;

	public bool CheckStatus;

	public int SkillLevel;
}

public class GClass1300 : GClass1290
{
	public string ItemId;

	public int Index;
}

public class GClass1301 : GClass1290
{
	public string ItemId;

	public int Index;
}

public class GClass1302 : GClass1290
{
	public object Items;

	public string TraderId;
}

public class GClass1303 : GClass1290
{
	public GClass1284 From;

	public GClass1284 To;

	public string ItemId;
}

public class GClass1304 : GClass1290
{
	public string ItemId;
}

public class GClass1305 : GClass1290
{
	public GClass1284 From;

	public GClass1284 To;

	public string ItemId;

	public int Count;
}

public class GClass1306 : GClass1290
{
	public string ItemId;

	public string Item1Id;
}

public class GClass1307 : GClass1290
{
	public string ItemId;

	public string Item1Id;

	public int Count;
}

/// <summary>
/// Holds two item ids, each with a destination; the second pair's names end in 1.
/// </summary>
public class GClass1308 : GClass1290
{
	public GClass1284 To;

	public string ItemId;

	public GClass1284 To1;

	public string Item1Id;
}

public class GClass1309 : GClass1290
{
	public string ItemId;

	public bool DownDirection;
}

public class GClass1310 : GClass1290
{
	public string ItemId;

	public bool Value;
}

public class GClass1311 : GClass1290
{
	public string ItemId;

	public bool Value;
}

public class GClass1312 : GClass1290
{
	public string ItemId;
}

/// <summary>
/// These are the same values GClass2100.SetupItem takes: zone, position, rotation and setup time.
/// </summary>
public class GClass1313 : GClass1290
{
	public string ItemId;

	public string ZoneId;

	public Vector3 Position;

	public Quaternion Rotation;

	public float SetupTime;
}

public class GClass1314 : GClass1290
{
	public string ItemId;

	public string TargetItemId;
}

public class GClass1316 : GClass1290
{
	public string MapItemId;

	public object MapMarker;
}

public class GClass1317 : GClass1290
{
	public string MapItemId;

	public int X;

	public int Y;

	public object MapMarker;
}

public class GClass1318 : GClass1290
{
	public string MapItemId;

	public int X;

	public int Y;
}

public class GClass1319 : GClass1290
{
	public string Note;
}

public class GClass1320 : GClass1290
{
	public int Index;

	public string Note;
}

public class GClass1321 : GClass1290
{
	public int Index;
}

public class GClass1322 : GClass1290
{
	public string ItemId;

	public string TagName;

	public int TagColor;
}

public class GClass1323 : GClass1290
{
	public string WeaponId;
}

public class GClass1324 : GClass1290
{
	public string WeaponId;
}
