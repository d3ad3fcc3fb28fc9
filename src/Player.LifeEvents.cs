using System;
using System.Collections;
using UnityEngine;

namespace EFT
{
	public partial class Player
	{
		/// <summary>
		/// Each second of a sprint takes this much health from every damaged leg.
		/// </summary>
		private const float SprintSelfDamage = 1f;

		public event Action<string, int> OnSpecialPlaceVisited
		{
			add
			{
				this.action_14 += value;
			}
			remove
			{
				this.action_14 -= value;
			}
		}

		public event Action OnDisposed
		{
			add
			{
				this.action_6 += value;
			}
			remove
			{
				this.action_6 -= value;
			}
		}

		public void StartInflictSelfDamageCoroutine()
		{
			base.StartCoroutine(this.InflictSelfDamage());
		}

		private IEnumerator InflictSelfDamage()
		{
			while (this.Pedometer.CurrentState == EPlayerState.Sprint)
			{
				yield return new WaitForSeconds(1f);
				if (this.Pedometer.CurrentState != EPlayerState.Sprint)
				{
					break;
				}
				if (this.MovementContext.PhysicalConditionIs(EPhysicalCondition.LeftLegDamaged))
				{
					this.ActiveHealthController.ApplyDamage(EBodyPart.LeftLeg, Player.SprintSelfDamage, GClass1838.FallDamage);
				}
				if (this.MovementContext.PhysicalConditionIs(EPhysicalCondition.RightLegDamaged))
				{
					this.ActiveHealthController.ApplyDamage(EBodyPart.RightLeg, Player.SprintSelfDamage, GClass1838.FallDamage);
				}
			}
		}

		/// <summary>
		/// AI players keep the skills of their profile: only other players gain skill progress.
		/// </summary>
		public void ExecuteSkill(Action action)
		{
			if (this.IsAI)
			{
				return;
			}
			action();
		}

		/// <summary>
		/// Subscribers get the phrase with its probability in percent.
		/// </summary>
		public void Say(EPhraseTrigger trigger, bool demand, float delay, ETagStatus mask, int probability, bool aggressive)
		{
			this.action_11?.Invoke(trigger, probability);
		}
	}
}
