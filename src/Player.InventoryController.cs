using System.Collections;
using Comfort.Common;
using EFT.InventoryLogic;
using UnityEngine;

namespace EFT
{
	public partial class Player
	{
		protected internal partial class PlayerInventoryController
		{
			/// <summary>
			/// What a move takes out of the hands: the item in hands when the moved item is it or holds it,
			/// the moved item when it lies inside the item in hands; null when it stays where it is or does
			/// not touch the hands.
			/// </summary>
			public Item method_31(Item item, ItemAddress to)
			{
				Item inHands = this.ItemInHands;
				if (object.Equals(item.Parent, to))
				{
					return null;
				}
				if (item == inHands || GClass2094.IsChildOf(inHands, item))
				{
					return inHands;
				}
				return GClass2094.IsChildOf(item, inHands) ? item : null;
			}

			/// <summary>
			/// A magazine check in progress on the player that holds the magazine: it succeeds once its
			/// time has passed, or fails when stopped before.
			/// </summary>
			public class Class723
			{
				public Class723(GClass2026 magazine, float speed, Callback callback)
				{
					this.gclass2026_0 = magazine;
					this.float_0 = Time.time + speed;
					this.callback_0 = callback;
					((Player.PlayerInventoryController)GClass1855.GetOwner(magazine.Parent)).player_0.StartCoroutine(this.method_0());
				}

				public void Proceed()
				{
					this.method_1("Magazine check stopped");
				}

				public void TryProceedForItem(GClass2026 magazine)
				{
					if (magazine == this.gclass2026_0)
					{
						this.Proceed();
					}
				}

				private IEnumerator method_0()
				{
					while (this.callback_0 != null && Time.time < this.float_0)
					{
						yield return null;
					}
					this.method_1(null);
				}

				private void method_1(string error)
				{
					Callback callback = this.callback_0;
					if (callback == null)
					{
						return;
					}
					this.callback_0 = null;
					callback(new Result<object>(null, error));
				}

				private readonly GClass2026 gclass2026_0;

				private readonly float float_0;

				private Callback callback_0;
			}

			public class Class732
			{
				public Player.PlayerInventoryController playerInventoryController_0;

				public GClass2026 magazine;

				public bool notify;

				public float speed;

				/// <summary>
				/// The check has ended; only one that ran its time marks the magazine checked.
				/// </summary>
				public void method_0(IResult result)
				{
					GClass1855.GetOwner(this.magazine.Parent).RaiseInventoryCheckMagazine(this.magazine, this.speed, false);
					if (result.Succeed)
					{
						this.playerInventoryController_0.StrictCheckMagazine(this.magazine, true, 0, this.notify, true);
					}
				}
			}

			public class Class734
			{
				public Callback callback;

				public void method_0(IResult result)
				{
					this.callback(result);
				}
			}
		}
	}
}
