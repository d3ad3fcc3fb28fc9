using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Comfort.Common;
using EFT;
using EFT.InventoryLogic;
using EFT.Interactive;
using EFT.HealthSystem;
using EFT.Animations;
using EFT.MovingPlatforms;
using EFT.UI;
using EFT.Ballistics;
using EFT.EnvironmentEffect;
using EFT.Game.Spawning;
using UnityEngine;

public class Class1773 : GClass2197
{
	public Class1773(ushort id, GClass2100 controller, Item item, Player player, bool downDirection)
	{
	}
}

public class Class1774 : GClass2198
{
	public Class1774(ushort id, GClass2100 controller, TogglableComponent togglable, Player player)
	{
	}
}

public class GClass2120
{
}

public class GClass2164 : GInterface235
{
}

public class GClass2165
{
	public GClass2165(ushort id, GClass2100 controller, object notes, string note)
	{
	}
}

public class GClass2166
{
	public GClass2166(ushort id, GClass2100 controller, Item item, ItemAddress to)
	{
	}
}

public class GClass2168
{
	public GClass2168(ushort id, GClass2100 controller, KeyComponent key, LockableComponent lockable)
	{
	}
}

public class GClass2169
{
	public GClass2169(ushort id, GClass2100 controller, Item item, int index)
	{
	}
}

public class GClass2170
{
	public GClass2170(ushort id, GClass2100 controller, bool checkStatus, int skillLevel, Item item, Profile profile)
	{
	}
}

public class GClass2171
{
	public GClass2171(ushort id, GClass2100 controller, MapComponent map, object marker)
	{
	}
}

public class GClass2172
{
	public GClass2172(ushort id, GClass2100 controller, MapComponent map, int x, int y)
	{
	}
}

public class GClass2173
{
	public GClass2173(ushort id, GClass2100 controller, object notes, int index)
	{
	}
}

public class GClass2175
{
	public GClass2175(ushort id, GClass2100 controller, MapComponent map, int x, int y, object marker)
	{
	}
}

public class GClass2176
{
	public GClass2176(ushort id, GClass2100 controller, object notes, int index, string note)
	{
	}
}

public class GClass2177
{
	public GClass2177(ushort id, GClass2100 controller, string profileId, Item item)
	{
	}
}

public class GClass2178
{
	public GClass2178(ushort id, GClass2100 controller, string profileId, Item item)
	{
	}
}

public class GClass2179
{
	public GClass2179(ushort id, GClass2100 controller, Profile profile, Item item)
	{
	}
}

public class GClass2180
{
	public GClass2180(ushort id, GClass2100 controller, FoldableComponent foldable, bool value)
	{
	}
}

public class GClass2182
{
	public GClass2182(ushort id, GClass2100 controller, object items, string traderId)
	{
	}
}

public class GClass2184
{
	public GClass2184(ushort id, GClass2100 controller, GClass2164 internalOperation)
	{
	}
}

public class GClass2185
{
	public GClass2185(ushort id, GClass2100 controller, GClass2164 internalOperation)
	{
	}
}

public class GClass2186
{
	public GClass2186(ushort id, GClass2100 controller, Item item, Item item1)
	{
	}
}

public class GClass2187
{
	public GClass2187(ushort id, GClass2100 controller, GClass2036 item, Equipment equipment, GClass2100 targetController)
	{
	}
}

public class GClass2188
{
	public GClass2188(ushort id, GClass2100 controller, Item item, ItemAddress to)
	{
	}
}

public class GClass2189
{
	public GClass2189(ushort id, GClass2100 controller, Item item)
	{
	}
}

public class GClass2191 : GClass2164
{
	public GClass2191(ushort id, GClass2100 controller, Item item, string zone, Vector3 position, Quaternion rotation, Player player, float setupTime)
	{
	}
}

public class GClass2192
{
	public GClass2192(ushort id, GClass2100 controller, FaceShieldComponent shield)
	{
	}
}

public class GClass2193
{
	public GClass2193(ushort id, GClass2100 controller, Item item, ItemAddress to, int count, GClass2100 targetController)
	{
	}
}

public class GClass2194
{
	public GClass2194(ushort id, GClass2100 controller, StationaryWeapon weapon)
	{
	}
}

public class GClass2195
{
	public GClass2195(ushort id, GClass2100 controller, Item item, ItemAddress to, Item item1, ItemAddress to1)
	{
	}
}

public class GClass2196
{
	public GClass2196(ushort id, GClass2100 controller, TagComponent tag, string name, int color)
	{
	}
}

public class GClass2197 : GClass2164
{
}

public class GClass2198
{
}

public class GClass2199
{
	public GClass2199(ushort id, GClass2100 controller, Item item, Item item1, int count)
	{
	}
}

public class GClass2200
{
	public GClass2200(ushort id, GClass2100 controller, Item item, int index, bool simulate)
	{
	}
}

public class GClass2201
{
	public GClass2201(ushort id, GClass2100 controller, Weapon weapon)
	{
	}
}
