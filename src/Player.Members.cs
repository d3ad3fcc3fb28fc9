/*
 * Holds Player's private event and state fields, together with the properties through which the
 * other parts reach them. Most properties read or write one backing field. Skills, ProfileId,
 * CurrentStateName and Equipment instead follow a chain through Profile, CurrentState or Inventory
 * on each read.
 */
using System;
using Comfort.Common;
using EFT.Animations;
using EFT.Game.Spawning;
using EFT.HealthSystem;
using EFT.Interactive;
using EFT.InventoryLogic;
using UnityEngine;

namespace EFT
{
	public partial class Player
	{
		/// <summary>
		/// Backing delegate for the OnDisposed event.
		/// </summary>
		private Action action_6;

		private Action<bool> action_9;

		private Action action_10;

		private Action<bool> action_12;

		private Action action_13;

		/// <summary>
		/// Backing delegate for the OnSpecialPlaceVisited event.
		/// </summary>
		private Action<string, int> action_14;

		private float float_0;

		private float float_1;

		private float float_4;

		private float float_5;

		private float float_6;

		private float float_7;

		private float float_41;

		private float float_45;

		private bool bool_1;

		private bool bool_2;

		private bool bool_19;

		private bool bool_20;

		private bool bool_25;

		private int int_1;

		private Vector2 vector2_2;

		private GDelegate34 gdelegate34_0;

		private GDelegate35 gdelegate35_0;

		private AudioSource audioSource_0;

		// The generated names under which the other parts reach fields that Player.cs declares.
		public GClass2100 GClass2100_0
		{
			get
			{
				return this._inventoryController;
			}
		}

		public Slot Slot_0 { get; set; }

		public Player.EProcessStatus EProcessStatus_0
		{
			get
			{
				return this._processStatus;
			}
			set
			{
				this._processStatus = value;
			}
		}

		public Player.AbstractHandsController HandsController
		{
			get
			{
				return this._handsController;
			}
			set
			{
				this._handsController = value;
			}
		}

		public SkillsClass Skills
		{
			get
			{
				// Read through Profile on every call, so it always reflects whichever profile
				// _profile currently holds.
				return this.Profile.Skills;
			}
		}

		public Profile Profile
		{
			get
			{
				return this._profile;
			}
		}

		public string ProfileId
		{
			get
			{
				return this.Profile.Id;
			}
		}

		/// <summary>
		/// When true, ExecuteSkill skips the skill action it is given.
		/// </summary>
		public bool IsAI { get; set; }

		public Transform Transform
		{
			get
			{
				return base.transform;
			}
		}

		public ProceduralWeaponAnimation ProceduralWeaponAnimation
		{
			get
			{
				return this._proceduralWeaponAnimation;
			}
		}

		public IHealthController HealthController
		{
			get
			{
				return this._healthController;
			}
		}

		public GClass1798 ActiveHealthController
		{
			get
			{
				// The as cast returns null, rather than throwing, when the health controller is
				// not a GClass1798.
				return this._healthController as GClass1798;
			}
		}

		public EPlayerState CurrentStateName
		{
			get
			{
				return this.CurrentState.Name;
			}
		}

		public float Awareness { get; set; }

		public Equipment Equipment
		{
			get
			{
				return this.Inventory.Equipment;
			}
		}

		/// <summary>
		/// Created once together with the Player and never replaced, since the property is
		/// get-only.
		/// </summary>
		public StatisticsManager StatisticsManager { get; } = new StatisticsManager();

		public float ErgonomicsPenalty { get; set; }
	}
}
