/*
 * Holds nested Player classes that keep state for hand changes. Class833 and Class834 raise the
 * begin and end in/out events around putting an item in the hands or taking it out. Class854 to
 * Class862 capture an item and build the matching hands controller for it. Class863 to Class866
 * pass typed results on to one callback, and some of them first clear the player's pending
 * set-in-hands or remove-from-hands field. Class867 runs as a coroutine that, one frame later,
 * ends with success whichever of those callbacks are still pending.
 */
using System;
using Comfort.Common;
using EFT.InventoryLogic;

namespace EFT
{
	public partial class Player
	{
		/// <summary>
		/// Raises the begin of the item's in/out process, puts the item in hands, and raises the end
		/// with the result.
		/// </summary>
		public class Class833
		{
			public Class833(Player player, Item item)
			{
				this.player_0 = player;
				this.item_0 = item;
			}

			protected readonly Player player_0;

			protected readonly Item item_0;

			public void Execute()
			{
				// Begin is raised before the hands call, so listeners see it even when that call
				// completes at once.
				this.player_0.GClass2100_0.RaiseInOutProcessEvents(new GEventArgs17(this.item_0, CommandStatus.Begin));
				this.vmethod_0(new Callback(this.method_0));
			}

			protected virtual void vmethod_0(Callback callback)
			{
				this.player_0.SetItemInHands(this.item_0, delegate(Result<GInterface93> result)
				{
					callback(result);
				});
			}

			public void method_0(IResult result)
			{
				// A failed result raises Failed, and any other result raises Succeed.
				this.player_0.GClass2100_0.RaiseInOutProcessEvents(new GEventArgs17(this.item_0, result.Failed ? CommandStatus.Failed : CommandStatus.Succeed));
			}
		}

		/// <summary>
		/// As Class833, taking the item out of the hands.
		/// </summary>
		public class Class834 : Player.Class833
		{
			public Class834(Player player, Item item) : base(player, item)
			{
			}

			protected override void vmethod_0(Callback callback)
			{
				// The item is removed through TryRemoveFromHands, passing null as its second
				// argument, and the same callback then raises the end event.
				this.player_0.TryRemoveFromHands(this.item_0, null, callback);
			}
		}

		public class Class840
		{
			/// <summary>
			/// One instance is shared; its method_18 has an empty body.
			/// </summary>
			public static readonly Player.Class840 class840_0 = new Player.Class840();

			public void method_18()
			{
			}
		}

		public class Class854
		{
			public Player player_0;

			public Weapon weapon;

			public AIFirearmController method_0()
			{
				// The weapon's slot is remembered before the controller is created. method_0
				// builds the AI controller and method_1 builds the player's controller.
				this.player_0.RememberWeaponSlot(this.weapon);
				return Player.FirearmController.Create<AIFirearmController>(this.player_0, this.weapon);
			}

			public Player.FirearmController method_1()
			{
				this.player_0.RememberWeaponSlot(this.weapon);
				return Player.FirearmController.Create<Player.FirearmController>(this.player_0, this.weapon);
			}
		}

		public class Class855
		{
			public Player player_0;

			public GClass2079 throwWeap;

			public Player.GrenadeController method_0()
			{
				return Player.ItemHandsController.smethod_0<Player.GrenadeController>(this.player_0, this.throwWeap);
			}
		}

		public class Class856
		{
			public Player player_0;

			public GClass2067 meds;

			public EBodyPart bodyPart;

			public int animationVariant;

			public Player.MedsController method_0()
			{
				Player.MedsController controller = Player.ItemHandsController.smethod_0<Player.MedsController>(this.player_0, this.meds);
				// The body part and animation variant are set on the controller after it is
				// created, before it is returned.
				controller.BodyPart = this.bodyPart;
				controller.AnimationVariant = this.animationVariant;
				return controller;
			}
		}

		public class Class857
		{
			public Player player_0;

			public GClass2059 foodDrink;

			public float amount;

			public int animationVariant;

			public Player.MedsController method_0()
			{
				Player.MedsController controller = Player.ItemHandsController.smethod_0<Player.MedsController>(this.player_0, this.foodDrink);
				controller.Amount = this.amount;
				controller.AnimationVariant = this.animationVariant;
				return controller;
			}
		}

		public class Class858
		{
			public Player player_0;

			public KnifeComponent knife;

			public Player.KnifeController method_0()
			{
				// The controller is given the item that owns the knife component, not the
				// component itself.
				return Player.ItemHandsController.smethod_0<Player.KnifeController>(this.player_0, this.knife.Item);
			}
		}

		public class Class859
		{
			public Player player_0;

			public Item item;

			public Player.UsableItemController method_0()
			{
				return Player.ItemHandsController.smethod_0<Player.UsableItemController>(this.player_0, this.item);
			}
		}

		public class Class860
		{
			public Player player_0;

			public Item item;

			public Player.QuickUseItemController method_0()
			{
				return Player.ItemHandsController.smethod_0<Player.QuickUseItemController>(this.player_0, this.item);
			}
		}

		public class Class861
		{
			public Player player_0;

			public GClass2079 throwWeap;

			public Player.QuickGrenadeThrowController method_0()
			{
				return Player.ItemHandsController.smethod_0<Player.QuickGrenadeThrowController>(this.player_0, this.throwWeap);
			}
		}

		public class Class862
		{
			public Player player_0;

			public KnifeComponent knife;

			public Player.QuickKnifeKickController method_0()
			{
				return Player.ItemHandsController.smethod_0<Player.QuickKnifeKickController>(this.player_0, this.knife.Item);
			}
		}

		public class Class863
		{
			public Callback<GInterface93> completeCallback;

			public void method_0()
			{
				// Completes the callback with a null value.
				this.completeCallback.Invoke((GInterface93)null);
			}

			public void method_1(Result<GInterface97> result)
			{
				// method_1 through method_7 each pass their differently typed result to the same
				// completeCallback; method_3 and method_4 take the same type.
				Player.InvokeResultCallback<GInterface97>(result, this.completeCallback);
			}

			public void method_2(Result<GInterface98> result)
			{
				Player.InvokeResultCallback<GInterface98>(result, this.completeCallback);
			}

			public void method_3(Result<GInterface101> result)
			{
				Player.InvokeResultCallback<GInterface101>(result, this.completeCallback);
			}

			public void method_4(Result<GInterface101> result)
			{
				Player.InvokeResultCallback<GInterface101>(result, this.completeCallback);
			}

			public void method_5(Result<GInterface99> result)
			{
				Player.InvokeResultCallback<GInterface99>(result, this.completeCallback);
			}

			public void method_6(Result<GInterface100> result)
			{
				Player.InvokeResultCallback<GInterface100>(result, this.completeCallback);
			}

			public void method_7(Result<GInterface106> result)
			{
				Player.InvokeResultCallback<GInterface106>(result, this.completeCallback);
			}
		}

		public class Class864
		{
			public Player player_0;

			public Callback callback;

			public void method_0(IResult result)
			{
				// The pending remove-from-hands field is cleared before the events and the
				// callback run, so a callback that starts a new removal keeps the callback it
				// stores.
				this.player_0._removeFromHandsCallback = null;
				Player.Class864.smethod_0(this.player_0, result, this.callback);
			}

			/// <summary>
			/// Raises the end of the hands' in/out process with the result, then ends the callback.
			/// </summary>
			public static void smethod_0(Player player, IResult result, Callback callback)
			{
				// The event names the item in the hands when the result arrives, and the callback
				// runs only after the event has been raised.
				player.GClass2100_0.RaiseInOutProcessEvents(new GEventArgs17(player.HandsController.Item, result.Failed ? CommandStatus.Failed : CommandStatus.Succeed));
				callback(result);
			}
		}

		public class Class865
		{
			public Player player_0;

			public Callback callback;

			public void method_0(Result<GInterface99> r)
			{
				this.method_3(r);
			}

			public void method_1(Result<GInterface100> r)
			{
				this.method_3(r);
			}

			public void method_2(Result<GInterface95> r)
			{
				this.method_3(r);
			}

			private void method_3(IResult r)
			{
				// Unlike Class864, this clears the pending field and calls back without raising
				// any in/out event.
				this.player_0._removeFromHandsCallback = null;
				this.callback(r);
			}
		}

		public class Class866
		{
			public Player player_0;

			public Callback callback;

			public void method_0(Result<GInterface93> r)
			{
				// method_0 calls back directly, while method_1 first raises the end event through
				// Class864.smethod_0; both clear the pending set-in-hands field first.
				this.player_0._setInHandsCallback = null;
				this.callback(r);
			}

			public void method_1(IResult r)
			{
				this.player_0._setInHandsCallback = null;
				Player.Class864.smethod_0(this.player_0, r, this.callback);
			}
		}

		/// <summary>
		/// Waits one frame, then ends with success the set-in-hands and remove-from-hands callbacks
		/// still pending.
		/// </summary>
		public class Class867 : System.Collections.IEnumerator
		{
			public Player player_0;

			private int int_0;

			public Class867(int state)
			{
				this.int_0 = state;
			}

			public object Current { get; private set; }

			public bool MoveNext()
			{
				// In state 0, the first step yields null, which makes a Unity coroutine wait one
				// frame before the second step runs.
				if (this.int_0 == 0)
				{
					this.int_0 = 1;
					this.Current = null;
					return true;
				}
				if (this.int_0 != 1)
				{
					return false;
				}
				// Setting the state to -1 makes every later MoveNext return false, so the
				// callbacks run at most once.
				this.int_0 = -1;
				// Both fields are copied and cleared before either callback runs, so a callback
				// that stores a new pending callback keeps it, and each callback taken here
				// succeeds once.
				Callback setInHandsCallback = this.player_0._setInHandsCallback;
				Callback removeFromHandsCallback = this.player_0._removeFromHandsCallback;
				this.player_0._setInHandsCallback = null;
				this.player_0._removeFromHandsCallback = null;
				if (setInHandsCallback != null)
				{
					setInHandsCallback.Succeed();
				}
				if (removeFromHandsCallback != null)
				{
					removeFromHandsCallback.Succeed();
				}
				return false;
			}

			public void Reset()
			{
				// The iterator cannot be restarted; to run it again, create a new instance.
				throw new NotSupportedException();
			}
		}
	}
}
