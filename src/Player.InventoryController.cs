using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Comfort.Common;
using EFT.InventoryLogic;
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
		protected internal partial class PlayerInventoryController
		{
			public Item method_31(Item item, ItemAddress to)
			{
				return default;
			}

			public class Class723
			{
				public Class723(GClass2026 magazine, float speed, Callback callback)
				{
				}

				public void Proceed()
				{
				}

				public void TryProceedForItem(GClass2026 magazine)
				{
				}
			}

			public class Class732
			{
				public Player.PlayerInventoryController playerInventoryController_0;

				public GClass2026 magazine;

				public bool notify;

				public float speed;

				public void method_0(IResult result)
				{
				}
			}

			public class Class734
			{
				public Callback callback;

				public void method_0(IResult result)
				{
				}
			}
		}
	}
}
