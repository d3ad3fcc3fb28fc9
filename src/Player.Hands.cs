/*
 * Routes items into and out of the player's hands and exposes a set of player-level events and
 * accessors. SetItemInHands and TrySetInHands feed TryProceed, which picks a Proceed overload by
 * the item's runtime type. Each Proceed overload wraps a controller factory in a Process and
 * starts it. Removal runs through TryRemoveFromHands: it either executes an operation on the
 * current hands controller or, when the removed item is the one held, picks a replacement through
 * SetControllerInsteadRemovedOne. Pending set-in-hands and remove-from-hands callbacks are parked
 * in shared fields before an operation executes, and Slot_0, recorded by RememberWeaponSlot,
 * decides whether TrySetInHands goes straight to TryProceed.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Threading;
using Comfort.Common;
using Dissonance;
using EFT.Game.Spawning;
using EFT.Interactive;
using EFT.InventoryLogic;
using EFT.MovingPlatforms;
using UnityEngine;
using UnityEngine.Networking;

namespace EFT
{
	public partial class Player : MonoBehaviour, IDissonancePlayer, IAIDetails, GInterface74, GInterface75, GInterface76, GInterface87, MovingPlatform.GInterface245
	{
		/// <summary>
		/// Drops the equipped backpack, but a call while the compass is open only closes the
		/// compass. Nothing happens when there is no backpack or while a stationary weapon is in
		/// use. The throw is also blocked by the inventory controller, beacon placement, a strict
		/// interaction, a door breach or sprinting.
		/// </summary>
		public void DropBackpack()
		{
			EFT.InventoryLogic.Item backpack = this.GClass2100_0.Inventory.Equipment.GetSlot(EquipmentSlot.Backpack).ContainedItem;
			if (backpack == null)
			{
				return;
			}
			Player.ItemHandsController itemHandsController = this.HandsController as Player.ItemHandsController;
			// The compass check runs before every other block, so the first call with the compass
			// up closes it and returns. A second call is needed to actually drop the backpack.
			if (this.HasCompass && itemHandsController != null && itemHandsController.CurrentCompassState)
			{
				itemHandsController.SetCompassState(false);
				return;
			}
			if (this.MovementContext.StationaryWeapon != null)
			{
				return;
			}
			// All five conditions must hold. If any one fails, the call does nothing, with no
			// callback and no message.
			if (this._inventoryController.CanThrow(backpack) && !this.HandsController.IsPlacingBeacon() && !this.HandsController.IsInInteractionStrictCheck() && this.CurrentStateName != EPlayerState.BreachDoor && !this.IsSprintEnabled)
			{
				this._inventoryController.ThrowItem(backpack, null, false);
			}
		}

		/// <summary>
		/// Entry point for putting an item in hands. A null item, a failed CheckAction, or a weapon
		/// change already in progress answers the callback at once with a null result, so callback
		/// must not be null here. Otherwise the item goes through TryProceed as a scheduled
		/// process.
		/// </summary>
		public void SetItemInHands(EFT.InventoryLogic.Item item, Callback<GInterface93> callback)
		{
			if (item != null && item.CheckAction(null) && !this.GClass2100_0.IsChangingWeapon)
			{
				this.TryProceed(item, callback, true);
				return;
			}
			callback.Invoke((GInterface93)null);
		}

		/// <summary>
		/// True when the slot holds any item. The result of GetSlot is dereferenced without a
		/// check.
		/// </summary>
		internal bool IsEquipmentSlotOccupied(EquipmentSlot slot)
		{
			return this.GClass2100_0.Inventory.Equipment.GetSlot(slot).ContainedItem != null;
		}

		/// <summary>
		/// True when something is bound to the given quick-access slot.
		/// </summary>
		internal bool IsBoundItemPresent(EBoundItem slot)
		{
			return this.GClass2100_0.Inventory.FastAccess.GetBoundItem(slot) != null;
		}

		/// <summary>
		/// The base behaviour reports success at once and does nothing with the loot. Overrides can
		/// replace it.
		/// </summary>
		public virtual void Interact(EFT.InventoryLogic.IItemOwner loot, Callback callback)
		{
			callback.Succeed();
		}

		/// <summary>
		/// Switches to empty hands. Every Proceed overload works the same way: it builds a factory
		/// delegate for the target controller and gives it to a Process together with the item
		/// (none here) and fixed start flags. Process.method_0 then starts it, with scheduled
		/// passed through.
		/// </summary>
		protected virtual void Proceed(bool withNetwork, Callback<GInterface95> callback, bool scheduled = true)
		{
			Func<Player.EmptyHandsController> func = new Func<Player.EmptyHandsController>(this.method_89);
			Player.Process<Player.EmptyHandsController, GInterface95> process = new Player.Process<Player.EmptyHandsController, GInterface95>(this, func, null, false, Player.AbstractProcess.Completion.Sync, Player.AbstractProcess.Confirmation.Succeed, true);
			process.method_0(null, callback, scheduled);
		}

		/// <summary>
		/// AI players get a factory for AIFirearmController and everyone else gets one for
		/// FirearmController. The AI factory fits the Func&lt;FirearmController&gt; variable
		/// through delegate covariance, so both cases share one Process type.
		/// </summary>
		protected virtual void Proceed(Weapon weapon, Callback<GInterface97> callback, bool scheduled = true)
		{
			// The closure object carries the player and the weapon into whichever factory method
			// runs later.
			Player.Class854 @class = new Player.Class854();
			@class.player_0 = this;
			@class.weapon = weapon;
			Func<Player.FirearmController> func;
			if (this.IsAI)
			{
				func = new Func<AIFirearmController>(@class.method_0);
			}
			else
			{
				func = new Func<Player.FirearmController>(@class.method_1);
			}
			Player.Process<Player.FirearmController, GInterface97> process = new Player.Process<Player.FirearmController, GInterface97>(this, func, @class.weapon, false, Player.AbstractProcess.Completion.Sync, Player.AbstractProcess.Confirmation.Succeed, true);
			process.method_0(null, callback, scheduled);
		}

		/// <summary>
		/// Held-grenade path. Another overload takes the same GClass2079 argument for quick throws.
		/// The compiler picks between the two only by callback type: GInterface98 here,
		/// GInterface104 there.
		/// </summary>
		protected virtual void Proceed(GClass2079 throwWeap, Callback<GInterface98> callback, bool scheduled = true)
		{
			Player.Class855 @class = new Player.Class855();
			@class.player_0 = this;
			@class.throwWeap = throwWeap;
			Func<Player.GrenadeController> func = new Func<Player.GrenadeController>(@class.method_0);
			Player.Process<Player.GrenadeController, GInterface98> process = new Player.Process<Player.GrenadeController, GInterface98>(this, func, @class.throwWeap, false, Player.AbstractProcess.Completion.Sync, Player.AbstractProcess.Confirmation.Succeed, true);
			process.method_0(null, callback, scheduled);
		}

		/// <summary>
		/// Meds path. The body part and animation variant travel on the closure into the
		/// MedsController factory. TryProceed always passes EBodyPart.Common and a random variant.
		/// </summary>
		protected virtual void Proceed(GClass2067 meds, EBodyPart bodyPart, Callback<GInterface101> callback, int animationVariant, bool scheduled = true)
		{
			Player.Class856 @class = new Player.Class856();
			@class.player_0 = this;
			@class.meds = meds;
			@class.bodyPart = bodyPart;
			@class.animationVariant = animationVariant;
			Func<Player.MedsController> func = new Func<Player.MedsController>(@class.method_0);
			Player.Process<Player.MedsController, GInterface101> process = new Player.Process<Player.MedsController, GInterface101>(this, func, @class.meds, false, Player.AbstractProcess.Completion.Sync, Player.AbstractProcess.Confirmation.Succeed, true);
			process.method_0(null, callback, scheduled);
		}

		/// <summary>
		/// Food and drink share MedsController and the GInterface101 callback with meds. TryProceed
		/// passes an amount of 1f.
		/// </summary>
		protected virtual void Proceed(GClass2059 foodDrink, float amount, Callback<GInterface101> callback, int animationVariant, bool scheduled = true)
		{
			Player.Class857 @class = new Player.Class857();
			@class.player_0 = this;
			@class.foodDrink = foodDrink;
			@class.amount = amount;
			@class.animationVariant = animationVariant;
			Func<Player.MedsController> func = new Func<Player.MedsController>(@class.method_0);
			Player.Process<Player.MedsController, GInterface101> process = new Player.Process<Player.MedsController, GInterface101>(this, func, @class.foodDrink, false, Player.AbstractProcess.Completion.Sync, Player.AbstractProcess.Confirmation.Succeed, true);
			process.method_0(null, callback, scheduled);
		}

		/// <summary>
		/// Knife path. Here the Process receives the knife's Item rather than the component. Its
		/// fourth constructor argument is true, as it is for the usable, quick-use, quick-grenade
		/// and quick-knife paths. The earlier paths pass false.
		/// </summary>
		protected virtual void Proceed(KnifeComponent knife, Callback<GInterface99> callback, bool scheduled = true)
		{
			Player.Class858 @class = new Player.Class858();
			@class.player_0 = this;
			@class.knife = knife;
			Func<Player.KnifeController> func = new Func<Player.KnifeController>(@class.method_0);
			Player.Process<Player.KnifeController, GInterface99> process = new Player.Process<Player.KnifeController, GInterface99>(this, func, @class.knife.Item, true, Player.AbstractProcess.Completion.Sync, Player.AbstractProcess.Confirmation.Succeed, true);
			process.method_0(null, callback, scheduled);
		}

		/// <summary>
		/// Usable-item path. The compiler chooses it over the next overload only because of its
		/// GInterface100 callback type.
		/// </summary>
		protected virtual void Proceed(EFT.InventoryLogic.Item item, Callback<GInterface100> callback, bool scheduled = true)
		{
			Player.Class859 @class = new Player.Class859();
			@class.player_0 = this;
			@class.item = item;
			Func<Player.UsableItemController> func = new Func<Player.UsableItemController>(@class.method_0);
			Player.Process<Player.UsableItemController, GInterface100> process = new Player.Process<Player.UsableItemController, GInterface100>(this, func, @class.item, true, Player.AbstractProcess.Completion.Sync, Player.AbstractProcess.Confirmation.Succeed, true);
			process.method_0(null, callback, scheduled);
		}

		/// <summary>
		/// Quick-use path. This overload and the two quick overloads below are the only Process
		/// constructions in this file whose last argument is false.
		/// </summary>
		protected virtual void Proceed(EFT.InventoryLogic.Item item, Callback<GInterface106> callback, bool scheduled = true)
		{
			Player.Class860 @class = new Player.Class860();
			@class.player_0 = this;
			@class.item = item;
			Func<Player.QuickUseItemController> func = new Func<Player.QuickUseItemController>(@class.method_0);
			Player.Process<Player.QuickUseItemController, GInterface106> process = new Player.Process<Player.QuickUseItemController, GInterface106>(this, func, @class.item, true, Player.AbstractProcess.Completion.Sync, Player.AbstractProcess.Confirmation.Succeed, false);
			process.method_0(null, callback, scheduled);
		}

		/// <summary>
		/// Quick-throw path, selected by the GInterface104 callback.
		/// </summary>
		protected virtual void Proceed(GClass2079 throwWeap, Callback<GInterface104> callback, bool scheduled = true)
		{
			Player.Class861 @class = new Player.Class861();
			@class.player_0 = this;
			@class.throwWeap = throwWeap;
			Func<Player.QuickGrenadeThrowController> func = new Func<Player.QuickGrenadeThrowController>(@class.method_0);
			Player.Process<Player.QuickGrenadeThrowController, GInterface104> process = new Player.Process<Player.QuickGrenadeThrowController, GInterface104>(this, func, @class.throwWeap, true, Player.AbstractProcess.Completion.Sync, Player.AbstractProcess.Confirmation.Succeed, false);
			process.method_0(null, callback, scheduled);
		}

		/// <summary>
		/// Quick knife kick path. Like the knife path, it hands the knife's Item to the Process.
		/// </summary>
		protected virtual void Proceed(KnifeComponent knife, Callback<GInterface105> callback, bool scheduled = true)
		{
			Player.Class862 @class = new Player.Class862();
			@class.player_0 = this;
			@class.knife = knife;
			Func<Player.QuickKnifeKickController> func = new Func<Player.QuickKnifeKickController>(@class.method_0);
			Player.Process<Player.QuickKnifeKickController, GInterface105> process = new Player.Process<Player.QuickKnifeKickController, GInterface105>(this, func, @class.knife.Item, true, Player.AbstractProcess.Completion.Sync, Player.AbstractProcess.Confirmation.Succeed, false);
			process.method_0(null, callback, scheduled);
		}

		/// <summary>
		/// Sends an item to the Proceed overload that matches its runtime type and reports back to
		/// completeCallback through the closure's per-type methods. method_49 runs before any
		/// check, even for a null item. The order of the type tests matters: an item that would
		/// match several tests takes the first. For example, a Weapon that also carries a
		/// KnifeComponent goes down the firearm path.
		/// </summary>
		protected void TryProceed(EFT.InventoryLogic.Item item, Callback<GInterface93> completeCallback, bool scheduled = true)
		{
			Player.Class863 @class = new Player.Class863();
			@class.completeCallback = completeCallback;
			this.method_49();
			if (item == null)
			{
				// A null item goes to the same closure fallback as an item that no branch below
				// accepts.
				@class.method_0();
				return;
			}
			// An item that is not at a reachable place is not equipped. Instead, the request goes
			// to SetFirstAvailableItem with the same callback.
			if (!this.GClass2100_0.IsAtReachablePlace(item))
			{
				this.SetFirstAvailableItem(@class.completeCallback);
				return;
			}
			Weapon weapon = item as Weapon;
			if (weapon != null)
			{
				this.Proceed(weapon, new Callback<GInterface97>(@class.method_1), scheduled);
				return;
			}
			GClass2079 throwWeap = item as GClass2079;
			if (throwWeap != null)
			{
				this.Proceed(throwWeap, new Callback<GInterface98>(@class.method_2), scheduled);
				return;
			}
			GClass2067 meds = item as GClass2067;
			if (meds != null)
			{
				this.Proceed(meds, EBodyPart.Common, new Callback<GInterface101>(@class.method_3), GClass2094.GetRandomAnimationVariant(item), scheduled);
				return;
			}
			GClass2059 foodDrink = item as GClass2059;
			if (foodDrink != null)
			{
				this.Proceed(foodDrink, 1f, new Callback<GInterface101>(@class.method_4), GClass2094.GetRandomAnimationVariant(item), scheduled);
				return;
			}
			// Knives are detected by component rather than by class. This test therefore runs only
			// after the item has failed every class test above.
			KnifeComponent itemComponent = item.GetItemComponent<KnifeComponent>();
			if (itemComponent != null)
			{
				this.Proceed(itemComponent, new Callback<GInterface99>(@class.method_5), scheduled);
				return;
			}
			if (item is GClass2074)
			{
				this.Proceed(item, new Callback<GInterface100>(@class.method_6), scheduled);
				return;
			}
			// Any remaining item with a UsePrefab goes to the quick-use controller. An item
			// without one reaches the closure fallback.
			if (item.UsePrefab != null)
			{
				this.Proceed(item, new Callback<GInterface106>(@class.method_7), scheduled);
				return;
			}
			@class.method_0();
		}

		/// <summary>
		/// Converts a typed Result&lt;T&gt; to a Result&lt;GInterface93&gt; by copying its Value
		/// and Error, so typed controller results can reach a general Callback&lt;GInterface93&gt;.
		/// A null callback is skipped without error.
		/// </summary>
		private static void InvokeResultCallback<T>(Result<T> result, Callback<GInterface93> callback) where T : GInterface93
		{
			if (callback != null)
			{
				callback.Invoke(new Result<GInterface93>(result.Value, result.Error));
			}
		}

		/// <summary>
		/// Stores in Slot_0 the first slot, in equipmentSlot_0 array order, whose content is this
		/// item. A null item, or an item found in none of those slots, leaves Slot_0 unchanged, so
		/// it may still point at an earlier slot. TrySetInHands compares against this field.
		/// </summary>
		private void RememberWeaponSlot(EFT.InventoryLogic.Item item)
		{
			if (item == null)
			{
				return;
			}
			Equipment equipment = this.GClass2100_0.Inventory.Equipment;
			for (int i = 0; i < this.equipmentSlot_0.Length; i++)
			{
				EquipmentSlot slot = this.equipmentSlot_0[i];
				if (item == equipment.GetSlot(slot).ContainedItem)
				{
					this.Slot_0 = equipment.GetSlot(slot);
					break;
				}
			}
		}

		/// <summary>
		/// Returns false in only one case: the player is alive, the controller cannot execute the
		/// operation, the controller holds this very item, and it is a grenade controller that
		/// refuses removal. For example, a live player whose controller cannot execute the
		/// operation but holds a different item still gets true.
		/// </summary>
		protected bool CanPerformAnimatedOperation(EFT.InventoryLogic.Item item, GClass2164 operation)
		{
			return !this.HealthController.IsAlive || this.HandsController.CanExecute(operation) || this.HandsController.Item != item || (!(this.HandsController is Player.BaseGrenadeController) || this.HandsController.CanRemove());
		}

		/// <summary>
		/// Takes item out of hands. If there is no hands controller, the call logs and succeeds; if
		/// the player is dead, it simply succeeds. A held grenade that cannot be removed fails. Any
		/// other held item is replaced through SetControllerInsteadRemovedOne. If a different item
		/// is held, the operation runs on the current controller when the controller allows it;
		/// otherwise the call fails.
		/// </summary>
		protected void TryRemoveFromHands(EFT.InventoryLogic.Item item, GInterface235 abstractOperation, Callback callback)
		{
			Player.Class864 @class = new Player.Class864();
			@class.player_0 = this;
			@class.callback = callback;
			if (this.HandsController == null)
			{
				Debug.LogFormat("Attempt to remove item '{0}' from hands, while HandsController == null", new object[]
				{
					item
				});
				@class.callback.Succeed();
				return;
			}
			if (!this.HealthController.IsAlive)
			{
				@class.callback.Succeed();
				return;
			}
			if (this.HandsController.Item == item)
			{
				if (this.HandsController is Player.BaseGrenadeController && !this.HandsController.CanRemove())
				{
					@class.callback.Fail("Cannot remove grenade while throwing it");
					return;
				}
				this.SetControllerInsteadRemovedOne(item, @class.callback);
				return;
			}
			else
			{
				if (this.HandsController.CanExecute(abstractOperation))
				{
					// The callback is parked in _removeFromHandsCallback before Execute. The begin
					// event names the item currently in hands, not the one being removed.
					this._removeFromHandsCallback = @class.callback;
					this.GClass2100_0.RaiseInOutProcessEvents(new GEventArgs17(this.HandsController.Item, CommandStatus.Begin));
					this.HandsController.Execute(abstractOperation, new Callback(@class.method_0));
					return;
				}
				@class.callback.Fail("hands controller can't perform this operation");
				return;
			}
		}

		/// <summary>
		/// Chooses what to hold after the held item leaves: the scabbard knife first, then a
		/// scabbard item of type GClass2074, then empty hands. A choice is skipped if it is the
		/// item being removed. All three options run unscheduled, and the callback is stored in
		/// _removeFromHandsCallback before any of them starts.
		/// </summary>
		protected virtual void SetControllerInsteadRemovedOne(EFT.InventoryLogic.Item removingItem, Callback callback)
		{
			Player.Class865 @class = new Player.Class865();
			@class.player_0 = this;
			@class.callback = callback;
			this._removeFromHandsCallback = @class.callback;
			EFT.InventoryLogic.Item scabbardItem = this.GClass2100_0.Inventory.Equipment.GetSlot(EquipmentSlot.Scabbard).ContainedItem;
			KnifeComponent knifeComponent = (scabbardItem != null) ? scabbardItem.GetItemComponent<KnifeComponent>() : null;
			// For example, when the held scabbard knife is itself being removed, this branch is
			// skipped. The next branch is skipped too, because the scabbard item equals
			// removingItem. The player ends up with empty hands.
			if (knifeComponent != null && removingItem != knifeComponent.Item)
			{
				this.Proceed(knifeComponent, new Callback<GInterface99>(@class.method_0), false);
				return;
			}
			if (scabbardItem is GClass2074 && removingItem != scabbardItem)
			{
				this.Proceed(scabbardItem, new Callback<GInterface100>(@class.method_1), false);
				return;
			}
			this.Proceed(false, new Callback<GInterface95>(@class.method_2), false);
		}

		/// <summary>
		/// Decides how an item moving to address to should reach the hands, with GClass2180
		/// operations handled separately. If the operation is not GClass2180 and the destination
		/// container is the slot recorded in Slot_0, the item is equipped directly through
		/// TryProceed, unscheduled. Otherwise the hands controller executes the operation, provided
		/// the item's parent differs from to or the operation is GClass2180, and the controller
		/// accepts it.
		/// </summary>
		protected void TrySetInHands(EFT.InventoryLogic.Item item, ItemAddress to, GInterface235 operation, Callback originalCallback)
		{
			Player.Class866 @class = new Player.Class866();
			@class.player_0 = this;
			@class.callback = originalCallback;
			if (!this.HealthController.IsAlive)
			{
				@class.callback.Succeed();
				return;
			}
			if (!(operation is GClass2180) && this.Slot_0 == to.Container)
			{
				// _setInHandsCallback is assigned before TryProceed, because the closure may
				// complete synchronously.
				this._setInHandsCallback = @class.callback;
				this.TryProceed(item, new Callback<GInterface93>(@class.method_0), false);
				return;
			}
			if ((item.Parent != to || operation is GClass2180) && this.HandsController.CanExecute(operation))
			{
				this._setInHandsCallback = @class.callback;
				this.GClass2100_0.RaiseInOutProcessEvents(new GEventArgs17(this.HandsController.Item, CommandStatus.Begin));
				this.HandsController.Execute(operation, new Callback(@class.method_1));
				return;
			}
			// Only a GClass2180 operation that the controller rejects fails. Every other remaining
			// case reports success without doing anything, including a non-GClass2180 move that
			// the controller cannot execute.
			if (operation is GClass2180 && !this.HandsController.CanExecute(operation))
			{
				@class.callback.Fail("Can't perform operation");
				return;
			}
			@class.callback.Succeed();
		}

		/// <summary>
		/// Returns a new iterator object bound to this player, starting in its initial state.
		/// Nothing runs until the caller enumerates it, for example by starting it as a Unity
		/// coroutine.
		/// </summary>
		[IteratorStateMachine(typeof(Player.Class867))]
		public IEnumerator FakeCallbackCoroutine()
		{
			Player.Class867 @class = new Player.Class867(0);
			@class.player_0 = this;
			return @class;
		}

		/// <summary>
		/// Limits shot operations on a face shield. A new window opens once more than one fixed
		/// timestep has passed since the window started (float_41), and the counter int_1 resets.
		/// Within a window, the test int_1 &lt;= 3 lets four calls through (counts 0 to 3) and
		/// drops the rest. For example, five calls at the same Time.time right after a window opens
		/// execute four times.
		/// </summary>
		public virtual void FaceshieldMarkOperation(FaceShieldComponent armor, bool hasServerOrigin)
		{
			if (Time.time > this.float_41 + Time.fixedDeltaTime)
			{
				this.float_41 = Time.time;
				this.int_1 = 0;
			}
			if (this.int_1 <= 3)
			{
				this.GClass2100_0.ExecuteShotOperation(armor);
				this.int_1++;
			}
		}

		/// <summary>
		/// Finds the parent item by containerId.ParentId and returns its container with
		/// containerId.Id. Returns null when the lookup yields nothing or the parent is not an
		/// IContainerCollection.
		/// </summary>
		protected IContainer FindContainer(GStruct236 containerId, EFT.InventoryLogic.IItemOwner owner = null)
		{
			IContainerCollection containerCollection = this.FindItemById(containerId.ParentId, true, true).OrElse(null) as IContainerCollection;
			if (containerCollection == null)
			{
				return null;
			}
			return containerCollection.GetContainer(containerId.Id);
		}

		/// <summary>
		/// Reads ID from GClass2100_0, the same object whose inventory the rest of this file uses.
		/// </summary>
		protected string VisitorId
		{
			get
			{
				return this.GClass2100_0.ID;
			}
		}

		/// <summary>
		/// Creates a set-in-hands operation, executes it at once, and returns it so the caller can
		/// follow it. A null item logs a warning and returns null, so callers must check the
		/// result.
		/// </summary>
		internal Player.Class833 BeginSetInHands(EFT.InventoryLogic.Item item)
		{
			if (item == null)
			{
				Debug.LogWarning("<color=red>Invalid BeginSetInHands operation args</color>");
				return null;
			}
			Player.Class833 @class = new Player.Class833(this, item);
			@class.Execute();
			return @class;
		}

		/// <summary>
		/// Private removal counterpart of BeginSetInHands, with the same null handling: warning
		/// logged, null returned.
		/// </summary>
		private Player.Class834 BeginRemoveFromHands(EFT.InventoryLogic.Item item)
		{
			if (item == null)
			{
				Debug.LogWarning("<color=red>Invalid BeginRemoveFromHands operation args</color>");
				return null;
			}
			Player.Class834 @class = new Player.Class834(this, item);
			@class.Execute();
			return @class;
		}

		/// <summary>
		/// Builds a throw result for a grenade the player carries. The grenade must be somewhere
		/// under this player's equipment. If it is not, an error naming its id is returned through
		/// an implicit conversion.
		/// </summary>
		public GStruct268<Player.GClass1370> ThrowGrenade(GClass2079 grenade, bool lowThrow, bool simulate)
		{
			if (!GClass2094.IsChildOf(grenade, this.GClass2100_0.Inventory.Equipment))
			{
				return new GClass2530("Can't find container for item: " + grenade.Id);
			}
			// Discard runs on whatever is currently in hands, with the simulate flag passed
			// through. If it fails, its error is returned unchanged.
			GStruct268<GClass2120> discard = GClass2112.Discard(this.HandsController.Item, this.GClass2100_0, simulate, false);
			if (discard.Failed)
			{
				return discard.Error;
			}
			// Physical.OnThrow runs only for a real throw, never for a simulated one.
			if (!simulate)
			{
				this.Physical.OnThrow(lowThrow);
			}
			return new Player.GClass1370(discard.Value, grenade, this, lowThrow);
		}

		/// <summary>
		/// Subscription is thread-safe. Each add or remove reads the current delegate, builds a
		/// combined or reduced copy, and swaps it in with Interlocked.CompareExchange. If another
		/// thread changed the field in between, the loop retries. Removing a handler that is not
		/// subscribed leaves the list unchanged, and removing the last one sets the field back to
		/// null.
		/// </summary>
		public event GDelegate34 OnPlayerDead
		{
			add
			{
				GDelegate34 gdelegate = this.gdelegate34_0;
				GDelegate34 gdelegate2;
				do
				{
					gdelegate2 = gdelegate;
					GDelegate34 value2 = (GDelegate34)Delegate.Combine(gdelegate2, value);
					gdelegate = Interlocked.CompareExchange<GDelegate34>(ref this.gdelegate34_0, value2, gdelegate2);
				}
				while (gdelegate != gdelegate2);
			}
			remove
			{
				GDelegate34 gdelegate = this.gdelegate34_0;
				GDelegate34 gdelegate2;
				do
				{
					gdelegate2 = gdelegate;
					GDelegate34 value2 = (GDelegate34)Delegate.Remove(gdelegate2, value);
					gdelegate = Interlocked.CompareExchange<GDelegate34>(ref this.gdelegate34_0, value2, gdelegate2);
				}
				while (gdelegate != gdelegate2);
			}
		}

		/// <summary>
		/// Uses the same lock-free add and remove as OnPlayerDead, backed by gdelegate35_0.
		/// </summary>
		public event GDelegate35 OnPlayerDeadOrUnspawn
		{
			add
			{
				GDelegate35 gdelegate = this.gdelegate35_0;
				GDelegate35 gdelegate2;
				do
				{
					gdelegate2 = gdelegate;
					GDelegate35 value2 = (GDelegate35)Delegate.Combine(gdelegate2, value);
					gdelegate = Interlocked.CompareExchange<GDelegate35>(ref this.gdelegate35_0, value2, gdelegate2);
				}
				while (gdelegate != gdelegate2);
			}
			remove
			{
				GDelegate35 gdelegate = this.gdelegate35_0;
				GDelegate35 gdelegate2;
				do
				{
					gdelegate2 = gdelegate;
					GDelegate35 value2 = (GDelegate35)Delegate.Remove(gdelegate2, value);
					gdelegate = Interlocked.CompareExchange<GDelegate35>(ref this.gdelegate35_0, value2, gdelegate2);
				}
				while (gdelegate != gdelegate2);
			}
		}

		/// <summary>
		/// Same compare-and-swap subscription, over action_9.
		/// </summary>
		public event Action<bool> OnSenseChanged
		{
			add
			{
				Action<bool> action = this.action_9;
				Action<bool> action2;
				do
				{
					action2 = action;
					Action<bool> value2 = (Action<bool>)Delegate.Combine(action2, value);
					action = Interlocked.CompareExchange<Action<bool>>(ref this.action_9, value2, action2);
				}
				while (action != action2);
			}
			remove
			{
				Action<bool> action = this.action_9;
				Action<bool> action2;
				do
				{
					action2 = action;
					Action<bool> value2 = (Action<bool>)Delegate.Remove(action2, value);
					action = Interlocked.CompareExchange<Action<bool>>(ref this.action_9, value2, action2);
				}
				while (action != action2);
			}
		}

		/// <summary>
		/// Same pattern, over action_10.
		/// </summary>
		public event Action PossibleInteractionsChanged
		{
			add
			{
				Action action = this.action_10;
				Action action2;
				do
				{
					action2 = action;
					Action value2 = (Action)Delegate.Combine(action2, value);
					action = Interlocked.CompareExchange<Action>(ref this.action_10, value2, action2);
				}
				while (action != action2);
			}
			remove
			{
				Action action = this.action_10;
				Action action2;
				do
				{
					action2 = action;
					Action value2 = (Action)Delegate.Remove(action2, value);
					action = Interlocked.CompareExchange<Action>(ref this.action_10, value2, action2);
				}
				while (action != action2);
			}
		}

		/// <summary>
		/// Same pattern, over action_11. Handlers receive an EPhraseTrigger and an int.
		/// </summary>
		public event Action<EPhraseTrigger, int> PhraseSituation
		{
			add
			{
				Action<EPhraseTrigger, int> action = this.action_11;
				Action<EPhraseTrigger, int> action2;
				do
				{
					action2 = action;
					Action<EPhraseTrigger, int> value2 = (Action<EPhraseTrigger, int>)Delegate.Combine(action2, value);
					action = Interlocked.CompareExchange<Action<EPhraseTrigger, int>>(ref this.action_11, value2, action2);
				}
				while (action != action2);
			}
			remove
			{
				Action<EPhraseTrigger, int> action = this.action_11;
				Action<EPhraseTrigger, int> action2;
				do
				{
					action2 = action;
					Action<EPhraseTrigger, int> value2 = (Action<EPhraseTrigger, int>)Delegate.Remove(action2, value);
					action = Interlocked.CompareExchange<Action<EPhraseTrigger, int>>(ref this.action_11, value2, action2);
				}
				while (action != action2);
			}
		}

		/// <summary>
		/// Same pattern, over action_12.
		/// </summary>
		public event Action<bool> OnGlassesChanged
		{
			add
			{
				Action<bool> action = this.action_12;
				Action<bool> action2;
				do
				{
					action2 = action;
					Action<bool> value2 = (Action<bool>)Delegate.Combine(action2, value);
					action = Interlocked.CompareExchange<Action<bool>>(ref this.action_12, value2, action2);
				}
				while (action != action2);
			}
			remove
			{
				Action<bool> action = this.action_12;
				Action<bool> action2;
				do
				{
					action2 = action;
					Action<bool> value2 = (Action<bool>)Delegate.Remove(action2, value);
					action = Interlocked.CompareExchange<Action<bool>>(ref this.action_12, value2, action2);
				}
				while (action != action2);
			}
		}

		/// <summary>
		/// Same pattern, over action_13.
		/// </summary>
		public event Action OnStartQuickdrawPistol
		{
			add
			{
				Action action = this.action_13;
				Action action2;
				do
				{
					action2 = action;
					Action value2 = (Action)Delegate.Combine(action2, value);
					action = Interlocked.CompareExchange<Action>(ref this.action_13, value2, action2);
				}
				while (action != action2);
			}
			remove
			{
				Action action = this.action_13;
				Action action2;
				do
				{
					action2 = action;
					Action value2 = (Action)Delegate.Remove(action2, value);
					action = Interlocked.CompareExchange<Action>(ref this.action_13, value2, action2);
				}
				while (action != action2);
			}
		}

		/// <summary>
		/// Plain accessor for _eventTranslator. Only this class can replace it.
		/// </summary>
		public GenericEventTranslator EventTranslator
		{
			get
			{
				return this._eventTranslator;
			}
			private set
			{
				this._eventTranslator = value;
			}
		}

		/// <summary>
		/// Night-vision observer. Subclasses may assign it through the protected setter.
		/// </summary>
		public Player.GClass1371<NightVisionComponent> NightVisionObserver
		{
			get
			{
				return this._nightVisionObserver;
			}
			protected set
			{
				this._nightVisionObserver = value;
			}
		}

		/// <summary>
		/// Thermal-vision counterpart of NightVisionObserver.
		/// </summary>
		public Player.GClass1371<ThermalVisionComponent> ThermalVisionObserver
		{
			get
			{
				return this._thermalVisionObserver;
			}
			protected set
			{
				this._thermalVisionObserver = value;
			}
		}

		/// <summary>
		/// Observer over the primary face shield field.
		/// </summary>
		public Player.GClass1371<FaceShieldComponent> FaceShieldObserver
		{
			get
			{
				return this._faceShieldObserver;
			}
			protected set
			{
				this._faceShieldObserver = value;
			}
		}

		/// <summary>
		/// Also typed on FaceShieldComponent like FaceShieldObserver, but backed by the separate
		/// _secondaryFaceShieldObserver field.
		/// </summary>
		public Player.GClass1371<FaceShieldComponent> FaceCoverObserver
		{
			get
			{
				return this._secondaryFaceShieldObserver;
			}
			protected set
			{
				this._secondaryFaceShieldObserver = value;
			}
		}

		public string Location
		{
			get
			{
				return this._locationId;
			}
			set
			{
				this._locationId = value;
			}
		}

		public ISpawnPoint SpawnPoint
		{
			get
			{
				return this._spawnPoint;
			}
			set
			{
				this._spawnPoint = value;
			}
		}

		/// <summary>
		/// Backed by float_45 and writable only inside this class.
		/// </summary>
		public float RayLength
		{
			get
			{
				return this.float_45;
			}
			private set
			{
				this.float_45 = value;
			}
		}

		/// <summary>
		/// Current interaction target. Only this class sets it.
		/// </summary>
		public InteractableObject InteractableObject
		{
			get
			{
				return this._interactableObject;
			}
			private set
			{
				this._interactableObject = value;
			}
		}

		/// <summary>
		/// Backed by bool_19 and set privately alongside InteractableObject's own field.
		/// </summary>
		public bool InteractableObjectIsProxy
		{
			get
			{
				return this.bool_19;
			}
			private set
			{
				this.bool_19 = value;
			}
		}

		/// <summary>
		/// Backed by _lookTargetPlayer and writable only inside this class.
		/// </summary>
		public Player InteractablePlayer
		{
			get
			{
				return this._lookTargetPlayer;
			}
			private set
			{
				this._lookTargetPlayer = value;
			}
		}

		/// <summary>
		/// Unlike the neighbouring interaction properties, this one can be set from outside the
		/// class.
		/// </summary>
		public PlaceItemTrigger PlaceItemZone
		{
			get
			{
				return this._placeItemTrigger;
			}
			set
			{
				this._placeItemTrigger = value;
			}
		}

		/// <summary>
		/// Exfiltration point the player is associated with. Only this class sets it.
		/// </summary>
		public ExfiltrationPoint ExfiltrationPoint
		{
			get
			{
				return this._exfiltrationPoint;
			}
			private set
			{
				this._exfiltrationPoint = value;
			}
		}

		/// <summary>
		/// Backed by bool_20 and writable only inside this class.
		/// </summary>
		public bool ExitTriggerZone
		{
			get
			{
				return this.bool_20;
			}
			private set
			{
				this.bool_20 = value;
			}
		}

		/// <summary>
		/// Backed by gclass2253_0. Subclasses may replace it.
		/// </summary>
		public GClass2253 MalfRandoms
		{
			get
			{
				return this.gclass2253_0;
			}
			protected set
			{
				this.gclass2253_0 = value;
			}
		}

		/// <summary>
		/// Read from Profile.Info on every access rather than cached, so it follows changes to the
		/// profile.
		/// </summary>
		public string Infiltration
		{
			get
			{
				return this.Profile.Info.EntryPoint;
			}
		}

		public string GroupId
		{
			get
			{
				return this.Profile.Info.GroupId;
			}
		}

		/// <summary>
		/// True whenever the compass slot holds any item. DropBackpack checks this before it looks
		/// at the compass state.
		/// </summary>
		public bool HasCompass
		{
			get
			{
				return this.Equipment.GetSlot(EquipmentSlot.Compass).ContainedItem != null;
			}
		}

		/// <summary>
		/// Multiplies the skill modifier by the health modifier. For example, 1.2 from skills and
		/// 0.5 from health gives 0.6.
		/// </summary>
		public float CarryingWeightRelativeModifier
		{
			get
			{
				return this.Skills.CarryingWeightRelativeModifier * this.HealthController.CarryingWeightRelativeModifier;
			}
		}

		/// <summary>
		/// Unlike the relative modifier, skills play no part here.
		/// </summary>
		public float CarryingWeightAbsoluteModifier
		{
			get
			{
				return this.HealthController.CarryingWeightAbsoluteModifier;
			}
		}

		/// <summary>
		/// Protected shortcut to the same inventory that GClass2100_0 holds.
		/// </summary>
		protected InventoryClass Inventory
		{
			get
			{
				return this.GClass2100_0.Inventory;
			}
		}

		/// <summary>
		/// Parses a new NetworkHash128 from a constant string on each read, so every Player reports
		/// the same type id.
		/// </summary>
		public static NetworkHash128 NetworkTypeId
		{
			get
			{
				return NetworkHash128.Parse("a");
			}
		}
	}
}
