// Stand-in for the game's weapon model pieces on screen: fireport transforms, muzzles and hot parts.
using EFT.InventoryLogic;
using UnityEngine;

public class GClass1392
{
	public void SetAiming(bool isAiming)
	{
	}

	public GameObject[] MuzzleTransforms()
	{
		return default;
	}
}

namespace EFT
{
	public class BifacialTransform
	{
		public Transform Original { get; set; }
	}

	public class WeaponPrefab
	{
		public void InitHotObjects(Weapon weapon)
		{
		}
	}
}
