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
		public void method_49()
		{
		}

		public void SetFirstAvailableItem(Callback<GInterface93> callback)
		{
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

			public bool IsPlacingBeacon()
			{
				return default;
			}

			public bool IsInInteractionStrictCheck()
			{
				return default;
			}

			public bool CanExecute(GInterface235 operation)
			{
				return default;
			}

			public void Execute(GInterface235 operation, Callback callback)
			{
			}

			public bool CanRemove()
			{
				return default;
			}

			public void Destroy()
			{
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

		public class BaseGrenadeController : Player.AbstractHandsController
		{
		}

		public class EmptyHandsController : Player.AbstractHandsController
		{
			public static T smethod_5<T>(Player player) where T : Player.EmptyHandsController
			{
				T controller = player.gameObject.AddComponent<T>();
				controller._player = player;
				return controller;
			}
		}

		public class GrenadeController
		{
		}

		public class ItemHandsController : Player.AbstractHandsController
		{
			public bool CurrentCompassState { get; set; }

			public void SetCompassState(bool active)
			{
			}

			protected virtual Dictionary<Type, Player.ItemHandsController.OperationFactoryDelegate> GetOperationFactoryDelegates()
			{
				return default;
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

		public class KnifeController
		{
		}

		public class MedsController
		{
		}

		public class Process<TController, TInterface>
		{
			public Process(Player player, Func<TController> getController, Item item, bool fastHide, Player.AbstractProcess.Completion completion, Player.AbstractProcess.Confirmation confirmation, bool skippable)
			{
			}

			public void method_0(Action preHandler, Callback<TInterface> callback, bool scheduled)
			{
			}
		}

		public class QuickGrenadeThrowController
		{
		}

		public class QuickKnifeKickController
		{
		}

		public class QuickUseItemController
		{
		}

		public class UsableItemController
		{
		}
	}
}
