using System.Collections;
using System.Collections.Generic;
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

namespace EFT.Game.Spawning
{
	public interface ISpawnPoint
	{
	}
}

namespace EFT.Interactive
{
	public class Corpse
	{
	}

	public class ExfiltrationPoint
	{
		public List<Player> Entered { get; set; }
	}

	public class InteractableObject
	{
	}

	public class PlaceItemTrigger
	{
	}

	public class WorldInteractiveObject
	{
	}
}

namespace EFT.MovingPlatforms
{
	public class MovingPlatform
	{
		public List<Player> Passengers { get; set; }

		public interface GInterface245
		{
		}
	}
}
