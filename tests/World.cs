/*
 * Sets the process-wide singletons a player reads and builds one player from a profile whose
 * equipment holds a weapon and a backpack. Test parallelization is turned off because every World
 * replaces those shared singletons.
 */
using Comfort.Common;
using EFT;
using EFT.InventoryLogic;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Player.Tests
{
	/// <summary>
	/// The host's part for the tests: the singletons a player reads, and a profile with equipment.
	/// </summary>
	public class World
	{
		public readonly Equipment Equipment = new Equipment("equipment");

		public readonly Weapon Weapon = new Weapon("weapon", "mod_magazine", "mod_mount");

		public readonly CompoundItem Backpack = new CompoundItem("backpack", "main");

		public readonly EFT.Player Player;

		public World()
		{
			Singleton<GameWorld>.Instance = new GameWorld();
			Singleton<GClass1103>.Instance = new GClass1103();
			GClass559.Config = new GClass559();
			// The three curves map a fall distance from 0 to 10: pose inertia from 0 to 1, limit
			// duration from 0 to 5, and speed limit from 1 to 0.2. At a distance of 5 they give
			// 0.5, 2.5 and 0.6.
			EFTHardSettings.Instance = new EFTHardSettings
			{
				PoseInertiaOverFallDistance = new AnimationCurve(new Keyframe(0f, 0f), new Keyframe(10f, 1f)),
				SpeedLimitDuration = new AnimationCurve(new Keyframe(0f, 0f), new Keyframe(10f, 5f)),
				SpeedLimitAfterFall = new AnimationCurve(new Keyframe(0f, 1f), new Keyframe(10f, 0.2f))
			};
			this.Equipment.GetSlot(EquipmentSlot.FirstPrimaryWeapon).Add(this.Weapon);
			this.Equipment.GetSlot(EquipmentSlot.Backpack).Add(this.Backpack);
			Profile profile = new Profile("profile", "Tester", new InventoryClass(this.Equipment, null));
			this.Player = EFT.Player.Create(profile, () => 1f, () => 0.5f);
		}
	}
}
