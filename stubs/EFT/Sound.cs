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
	public class BaseSoundPlayer
	{
		public class SoundElement
		{
		}
	}

	public class BetterSource
	{
		public void Release()
		{
		}
	}

	public class SoundBank
	{
	}

	public class SurfaceSet
	{
	}

	public class WeaponSoundPlayer
	{
		public bool IsSilenced { get; set; }

		public void Init(Player.FirearmController controller, BifacialTransform fireport, Player player)
		{
		}
	}
}

namespace EFT.EnvironmentEffect
{
	public class BetterPropagationVolume
	{
	}
}
