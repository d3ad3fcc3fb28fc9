using System;
using System.Collections.Generic;
using Comfort.Common;
using EFT.InventoryLogic;
using EFT.Animations;
using UnityEngine;

namespace EFT
{
	public partial class Player
	{
		/// <summary>
		/// A change of hands first puts away an open compass, whatever item is asked for.
		/// </summary>
		public void method_49()
		{
			Player.ItemHandsController itemHandsController = this.HandsController as Player.ItemHandsController;
			if (itemHandsController != null)
			{
				itemHandsController.SetCompassState(false);
			}
		}

		/// <summary>
		/// The first item of the weapon slots, in their order, that the player can reach goes into
		/// hands; with none, the hands are emptied.
		/// </summary>
		public void SetFirstAvailableItem(Callback<GInterface93> callback)
		{
			Equipment equipment = this.GClass2100_0.Inventory.Equipment;
			for (int i = 0; i < this.equipmentSlot_0.Length; i++)
			{
				Item containedItem = equipment.GetSlot(this.equipmentSlot_0[i]).ContainedItem;
				if (containedItem != null && this.GClass2100_0.IsAtReachablePlace(containedItem))
				{
					this.TryProceed(containedItem, callback, true);
					return;
				}
			}
			this.Proceed(false, delegate(Result<GInterface95> result)
			{
				Player.InvokeResultCallback<GInterface95>(result, callback);
			}, true);
		}

		public class AIFirearmController : Player.FirearmController
		{
		}

		public class AbstractHandsController : MonoBehaviour
		{
			public Player _player;

			public GameObject _controllerObject;

			public virtual bool IsAiming { get; protected set; }

			public virtual float AimingSensitivity { get; protected set; }

			public virtual FirearmsAnimator FirearmsAnimator { get; protected set; }

			public virtual string LoggerDistinctId { get; protected set; }

			public Item Item { get; protected set; }

			public object CurrentHandsOperation { get; set; }

			/// <summary>
			/// A beacon is being placed while the hands run an item set-up operation.
			/// </summary>
			public bool IsPlacingBeacon()
			{
				return this.CurrentHandsOperation is GClass2191;
			}

			public bool IsInInteractionStrictCheck()
			{
				return this._player.MovementContext.IsAnimatorInteractionOn;
			}

			/// <summary>
			/// The hands take one operation at a time.
			/// </summary>
			public bool CanExecute(GInterface235 operation)
			{
				return this.CurrentHandsOperation == null;
			}

			/// <summary>
			/// The hands' part of an inventory operation: it is held as the current hands operation
			/// until the callback, which carries the rest of the inventory operation, returns.
			/// </summary>
			public void Execute(GInterface235 operation, Callback callback)
			{
				this.CurrentHandsOperation = operation;
				callback.Succeed();
				this.CurrentHandsOperation = null;
			}

			public bool CanRemove()
			{
				return this.CurrentHandsOperation == null;
			}

			public virtual void Destroy()
			{
				if (this._controllerObject)
				{
					UnityEngine.Object.Destroy(this._controllerObject);
				}
			}

			public virtual float GetAnimatorFloatParam(int hash)
			{
				return default;
			}
		}

		public class AbstractProcess
		{
			public enum Completion
			{
				Sync,
			}

			public enum Confirmation
			{
				Succeed,
			}
		}

		public class BaseGrenadeController : Player.ItemHandsController
		{
		}

		public class EmptyHandsController : Player.AbstractHandsController, GInterface95
		{
			public static T smethod_5<T>(Player player) where T : Player.EmptyHandsController
			{
				T controller = player.gameObject.AddComponent<T>();
				controller._player = player;
				return controller;
			}
		}

		public class GrenadeController : Player.BaseGrenadeController, GInterface98
		{
		}

		public class ItemHandsController : Player.AbstractHandsController
		{
			public bool CurrentCompassState { get; private set; }

			public void SetCompassState(bool active)
			{
				this.CurrentCompassState = active;
			}

			protected virtual Dictionary<Type, Player.ItemHandsController.OperationFactoryDelegate> GetOperationFactoryDelegates()
			{
				return new Dictionary<Type, Player.ItemHandsController.OperationFactoryDelegate>();
			}

			public static T smethod_0<T>(Player player, Item item) where T : Player.ItemHandsController
			{
				T controller = player.gameObject.AddComponent<T>();
				controller._player = player;
				controller.Item = item;
				controller._controllerObject = new GameObject();
				return controller;
			}

			public delegate object OperationFactoryDelegate();
		}

		public class KnifeController : Player.ItemHandsController, GInterface99
		{
		}

		public class MedsController : Player.ItemHandsController, GInterface101
		{
			public EBodyPart BodyPart;

			public float Amount;

			public int AnimationVariant;
		}

		public class Process<TController, TInterface> : Player.AbstractProcess where TController : Player.AbstractHandsController
		{
			private readonly Player player_0;

			private readonly Func<TController> func_0;

			public Process(Player player, Func<TController> getController, Item item, bool fastHide, Player.AbstractProcess.Completion completion, Player.AbstractProcess.Confirmation confirmation, bool skippable)
			{
				this.player_0 = player;
				this.func_0 = getController;
			}

			/// <summary>
			/// Replaces the controller in hands with the one the function creates, destroying the old
			/// one, and calls back with the new one.
			/// </summary>
			public void method_0(Action preHandler, Callback<TInterface> callback, bool scheduled)
			{
				if (preHandler != null)
				{
					preHandler();
				}
				Player.AbstractHandsController handsController = this.player_0._handsController;
				TController controller = this.func_0();
				this.player_0._handsController = controller;
				if (handsController != null)
				{
					handsController.Destroy();
					UnityEngine.Object.Destroy(handsController);
				}
				callback.Invoke((TInterface)(object)controller);
			}
		}

		public class QuickGrenadeThrowController : Player.BaseGrenadeController, GInterface104
		{
		}

		public class QuickKnifeKickController : Player.ItemHandsController, GInterface105
		{
		}

		public class QuickUseItemController : Player.ItemHandsController, GInterface106
		{
		}

		public class UsableItemController : Player.ItemHandsController, GInterface100
		{
		}
	}
}
