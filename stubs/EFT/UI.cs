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

namespace EFT.UI
{
	public class GameUI
	{
		public GesturesQuickPanel GesturesQuickPanel { get; set; }
	}

	public class GesturesQuickPanel
	{
		public void ShowDropdown()
		{
		}
	}
}
