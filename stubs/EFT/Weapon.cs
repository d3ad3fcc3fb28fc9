// Stand-in for the game's weapon model pieces on screen: fireport transforms, muzzles and hot parts.
using EFT.InventoryLogic;
using UnityEngine;

public class GClass1392
{
	public bool IsAiming;

	public GameObject[] Muzzles = new GameObject[0];

	public void SetAiming(bool isAiming)
	{
		this.IsAiming = isAiming;
	}

	public GameObject[] MuzzleTransforms()
	{
		return this.Muzzles;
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
		public Weapon Weapon;

		public void InitHotObjects(Weapon weapon)
		{
			this.Weapon = weapon;
		}
	}
}
