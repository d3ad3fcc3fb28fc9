using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Comfort.Common;
using EFT;
using EFT.Interactive;
using EFT.HealthSystem;
using EFT.Animations;
using EFT.MovingPlatforms;
using EFT.UI;
using EFT.Ballistics;
using EFT.EnvironmentEffect;
using EFT.Game.Spawning;
using UnityEngine;

public class GClass1384
{
	public GClass1384(Player player)
	{
		this.player = player;
	}

	private readonly Player player;

	public EPlayerState CurrentState { get; set; }

	public void MakeMark(EPlayerState state)
	{
	}

	public float GetDistanceFromMark(EPlayerState state)
	{
		return default;
	}
}
