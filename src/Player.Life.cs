using System;

namespace EFT
{
	public partial class Player
	{
		public void StartInflictSelfDamageCoroutine()
		{
		}

		public void ExecuteSkill(Action action)
		{
		}

		public void Say(EPhraseTrigger trigger, bool demand, float delay, ETagStatus mask, int probability, bool aggressive)
		{
		}
	}
}
