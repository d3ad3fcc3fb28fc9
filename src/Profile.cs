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

public class StatisticsManager
{
	public TimeSpan CurrentSessionLength { get; set; }

	public void OnGrabLoot(Item item)
	{
	}
}

namespace EFT
{
	public class Profile
	{
		public string Id { get; set; }

		public ProfileInfo Info { get; set; }

		public SkillsClass Skills { get; set; }

		public object Notes { get; set; }

		public Dictionary<string, int> CheckedMagazines { get; set; }
	}

	public class ProfileInfo
	{
		public string EntryPoint { get; set; }

		public string GroupId { get; set; }

		public string Nickname { get; set; }
	}
}
