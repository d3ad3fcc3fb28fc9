/*
 * Holds settings objects. A static config carries the spirit-player switch, and weapon settings
 * carry malfunction weights, inertia and a base check time. EFT hard settings carry layer masks,
 * fall and speed-limit curves, and a loot reach distance.
 */
using EFT;
using UnityEngine;

public class GClass559
{
	/// <summary>
	/// Both this and EFTHardSettings.Instance are static slots that stay null until something
	/// assigns them.
	/// </summary>
	public static GClass559 Config;

	public bool UseSpiritPlayer;
}

public class GClass1103
{
	public GClass1103.GClass1154 Malfunction = new GClass1103.GClass1154();

	public InertiaSettings Inertia = new InertiaSettings();

	public float BaseCheckTime;

	public class GClass1154
	{
		public float DurFeedWt;

		public float DurMisfireWt;

		public float DurJamWt;

		public float DurSoftSlideWt;

		public float DurHardSlideMinWt;

		public float DurHardSlideMaxWt;

		public float AmmoMisfireWt;

		public float AmmoFeedWt;

		public float AmmoJamWt;

		public float OverheatFeedWt;

		public float OverheatJamWt;

		public float OverheatSoftSlideWt;

		public float OverheatHardSlideMinWt;

		public float OverheatHardSlideMaxWt;

		public float OutToIdleSpeedMultForPistol;
	}
}

public class InertiaSettings
{
	public float FallThreshold;
}

namespace EFT
{
	public class EFTHardSettings
	{
		public static EFTHardSettings Instance { get; set; }

		public LayerMask MOVEMENT_MASK;

		public LayerMask WEAPON_OCCLUSION_LAYERS;

		public AnimationCurve PoseInertiaOverFallDistance;

		public AnimationCurve SpeedLimitDuration;

		public AnimationCurve SpeedLimitAfterFall;

		public float LOOT_REACH_DISTANCE = 3f;
	}
}
