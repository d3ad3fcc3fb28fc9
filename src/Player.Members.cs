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

namespace EFT
{
	public partial class Player
	{
			public Action<float, float, int> action_0;

			public Action<SightComponent> action_1;

			public Action action_6;

			public Action<bool> action_9;

			public Action action_10;

			public Action<EPhraseTrigger, int> action_11;

			public Action<bool> action_12;

			public Action action_13;

			public Action<string, int> action_14;

			public GClass1397 gclass1397_0;

			public float float_0;

			public float float_1;

			public float float_2;

			public float float_4;

			public float float_5;

			public float float_6;

			public float float_7;

			public float float_41;

			public float float_45;

			public bool bool_1;

			public bool bool_2;

			public bool bool_19;

			public bool bool_20;

			public bool bool_25;

			public int int_1;

			public Vector2 vector2_2;

			public GenericEventTranslator genericEventTranslator_0;

			public Player.GClass1371<NightVisionComponent> gclass1371_0;

			public Player.GClass1371<ThermalVisionComponent> gclass1371_1;

			public Player.GClass1371<FaceShieldComponent> gclass1371_2;

			public Player.GClass1371<FaceShieldComponent> gclass1371_3;

			public string string_0;

			public ISpawnPoint ispawnPoint_0;

			public InteractableObject interactableObject_0;

			public Player player_0;

			public PlaceItemTrigger placeItemTrigger_0;

			public ExfiltrationPoint exfiltrationPoint_0;

			public GDelegate34 gdelegate34_0;

			public GDelegate35 gdelegate35_0;

			public PlayerToGrassConnector playerToGrassConnector_0;

			public AudioSource audioSource_0;

			public Callback callback_0;

			public GClass2100 GClass2100_0 { get; set; }

			public Slot Slot_0 { get; set; }

			public Player.EProcessStatus EProcessStatus_0 { get; set; }

			public Player.AbstractHandsController HandsController { get; set; }

			public SkillsClass Skills { get; set; }

			public Profile Profile { get; set; }

			public string ProfileId { get; set; }

			public bool IsAI { get; set; }

			public Transform Transform { get; set; }

			public ProceduralWeaponAnimation ProceduralWeaponAnimation { get; set; }

			public IHealthController HealthController { get; set; }

			public GClass1798 ActiveHealthController { get; set; }

			public EPlayerState CurrentStateName { get; set; }

			public float Awareness { get; set; }

			public Equipment Equipment { get; set; }

			public StatisticsManager StatisticsManager { get; set; }

			public float ErgonomicsPenalty { get; set; }

			public void method_14()
			{
			}

			public void method_36(float d)
			{
			}

			public void method_49()
			{
			}

			public void StartInflictSelfDamageCoroutine()
			{
			}

			public void ExecuteSkill(Action action)
			{
			}

			public void Say(EPhraseTrigger trigger, bool demand, float delay, ETagStatus mask, int probability, bool aggressive)
			{
			}

			public void SetFirstAvailableItem(Callback<GInterface93> callback)
			{
			}
	}
}
