/*
 * Declares types nested in Player: a flags enum of animator layers and plain enums for process
 * state, speed limits and leaning. It also holds small holders of blend speed and target, and a
 * read-only record of a grenade throw with its discard result and whether the throw was low.
 */
using EFT;
using UnityEngine;

namespace EFT
{
	public partial class Player
	{
		public class BetterValueBlender
		{
			public float Speed { get; set; }
		}

		public class Class737
		{
		}

		/// <summary>
		/// Each value is a distinct bit, so masks combine; for example, Arms | IK is 18.
		/// </summary>
		[System.Flags]
		public enum EAnimatorMask
		{
			Thirdperson = 1,
			Arms = 2,
			Procedural = 4,
			FBBIK = 8,
			IK = 16,
		}

		public enum EMouseSensitivityModifier
		{
		}

		public enum EProcessStatus
		{
			Idle,
			Locked,
		}

		public enum ESpeedLimit
		{
			Fall,
			Aiming,
		}

		public class GClass1325
		{
			/// <summary>
			/// The standing pose's pitch range in degrees, with x as the lower bound and y as the
			/// upper.
			/// </summary>
			public static readonly Vector2 STAND_POSE_ROTATION_PITCH_RANGE = new Vector2(-90f, 90f);
		}

		public class GClass1370
		{
			public GClass1370(GClass2120 discardResult, GClass2079 grenade, Player player, bool lowThrow)
			{
				this.DiscardResult = discardResult;
				this.Grenade = grenade;
				this.Player = player;
				this.LowThrow = lowThrow;
			}

			public readonly GClass2120 DiscardResult;

			public readonly GClass2079 Grenade;

			public readonly Player Player;

			public readonly bool LowThrow;
		}

		public class GClass1371<T>
		{
		}

		public delegate void GDelegate28();

		public enum LeanType
		{
			NormalLean,
			SlowLean,
		}

		public class ValueBlender
		{
			public ValueBlender(float value)
			{
			}

			public float Speed { get; set; }

			public float Target { get; set; }
		}
	}
}
