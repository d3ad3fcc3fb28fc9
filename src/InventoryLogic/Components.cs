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

public class GClass2093
{
	public Item Item { get; set; }
}

namespace EFT.InventoryLogic
{
	public class ArmorComponent
	{
	}

	public class FaceShieldComponent
	{
	}

	public class FoldableComponent : GClass2093
	{
		public bool Folded { get; set; }
	}

	public class KeyComponent
	{
	}

	public class KnifeComponent : GClass2093
	{
	}

	public class LockableComponent
	{
	}

	public class MapComponent
	{
	}

	public class NightVisionComponent
	{
	}

	public class SightComponent
	{
	}

	public class SilencerComponent
	{
	}

	public class TagComponent
	{
	}

	public class ThermalVisionComponent
	{
	}

	public class TogglableComponent : GClass2093
	{
		public bool On { get; set; }

		public float LastToggleTime { get; set; }

		public GStruct267 Set(bool value, bool simulate, bool fromServer)
		{
			return default;
		}
	}
}
