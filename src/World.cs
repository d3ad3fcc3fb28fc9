/*
 * Declares world-side types: a spawn point, a corpse and interactive markers, plus an exfiltration
 * point and a moving platform that each keep their own list of players, empty at first.
 */
using System.Collections.Generic;
using EFT.Interactive;
using EFT.MovingPlatforms;
using EFT.Game.Spawning;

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
		public List<Player> Entered { get; set; } = new List<Player>();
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
		public List<Player> Passengers { get; set; } = new List<Player>();

		public interface GInterface245
		{
		}
	}
}
