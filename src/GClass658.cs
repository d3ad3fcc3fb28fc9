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

public class GClass658
{
	public bool Sprinting { get; set; }

	public bool HoldingBreath { get; set; }

	public void OnThrow(bool lowThrow)
	{
	}

	public void HoldBreath(bool isActive)
	{
	}

	public void Aim(float weight)
	{
	}

	public void Unsubscribe()
	{
	}
}
