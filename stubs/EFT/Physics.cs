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

public class GClass629
{
	public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hit, LayerMask mask, bool ignoreTriggers, RaycastHit[] buffer, Func<RaycastHit, bool> filter)
	{
		hit = default;
		return default;
	}
}
