/*
 * Sets up the game world and the settings singletons a player reads, builds equipment with a rifle
 * in the first primary weapon slot and a backpack, and creates a player from a profile holding it.
 * It then asks the player to draw the rifle, runs five frames of input, and prints the resulting
 * pose, speed, state, angles and item in hands.
 */
using System;
using Comfort.Common;
using EFT;
using EFT.InventoryLogic;
using UnityEngine;

/// <summary>
/// The host's part: the settings a player reads, a profile with equipment, the player, and a few
/// frames of input.
/// </summary>
public static class Program
{
	public static void Main()
	{
		Singleton<GameWorld>.Instance = new GameWorld();
		Singleton<GClass1103>.Instance = new GClass1103
		{
			BaseCheckTime = 10f
		};
		Singleton<GClass1103>.Instance.Inertia.FallThreshold = 1f;
		GClass559.Config = new GClass559();
		// Each curve has keys only at 0 and 10; SpeedLimitAfterFall goes from 1 down to 0.2
		// between them.
		EFTHardSettings.Instance = new EFTHardSettings
		{
			PoseInertiaOverFallDistance = new AnimationCurve(new Keyframe(0f, 0f), new Keyframe(10f, 1f)),
			SpeedLimitDuration = new AnimationCurve(new Keyframe(0f, 0f), new Keyframe(10f, 5f)),
			SpeedLimitAfterFall = new AnimationCurve(new Keyframe(0f, 1f), new Keyframe(10f, 0.2f))
		};
		Equipment equipment = new Equipment("equipment");
		Weapon weapon = new Weapon("rifle", "mod_magazine");
		equipment.GetSlot(EquipmentSlot.FirstPrimaryWeapon).Add(weapon);
		equipment.GetSlot(EquipmentSlot.Backpack).Add(new CompoundItem("backpack", "main"));
		Player player = Player.Create(new Profile("host", "Host", new InventoryClass(equipment, null)), () => 1f, () => 0.5f);
		player.SetItemInHands(weapon, delegate(Result<GInterface93> result)
		{
			Console.WriteLine("drawn: " + result.Value);
		});
		// Each frame sends its input, advances time by 0.1 and then updates, so five frames cover
		// 0.5 in all.
		for (int i = 0; i < 5; i++)
		{
			player.Move(new Vector2(0f, 1f));
			player.ChangePose(-0.1f);
			player.Rotate(new Vector2(2f, 1f), false);
			Time.Advance(0.1f);
			player.Update();
		}
		Console.WriteLine("pose level: " + player.PoseLevel + ", pose: " + player.Pose);
		Console.WriteLine("speed: " + player.Speed + ", state: " + player.CurrentStateName);
		Console.WriteLine("yaw: " + player.Yaw + ", pitch: " + player.Pitch);
		Console.WriteLine("in hands: " + player.HandsController.Item + " (" + player.HandsController.GetType().Name + ")");
	}
}
