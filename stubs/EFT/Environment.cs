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

namespace EFT
{
	public class PlayerToGrassConnector : MonoBehaviour
	{
		public void Init(Player player)
		{
		}

		public void Remove(Player player)
		{
		}
	}
}

namespace EFT.Ballistics
{
	public class BaseBallistic
	{
		public enum ESurfaceSound
		{
		}
	}
}

namespace EFT.EnvironmentEffect
{
	public class EnvironmentManager : MonoBehaviour
	{
		public static EnvironmentManager Instance { get; set; }

		public void UpdateEnvironmentForPlayer(Player player)
		{
		}
	}

	public enum EnvironmentType
	{
	}
}
