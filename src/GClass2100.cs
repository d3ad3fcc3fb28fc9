using System;
using System.Threading.Tasks;
using Comfort.Common;
using EFT;
using EFT.InventoryLogic;
using UnityEngine;

public class GClass2100 : GClass2097
{
	public GClass2100(Profile profile, int idGeneratorId, bool examined) : base(profile.Id)
	{
		this.Profile = profile;
		this.Inventory = profile.Inventory;
		this.RootItem = profile.Inventory.Equipment;
		this.QuestStashItem = profile.QuestStashItem;
		this.QuestRaidItem = profile.QuestRaidItem;
		this.Examined = examined;
	}

	public readonly bool Examined;

	public Profile Profile { get; }

	public InventoryClass Inventory { get; }

	public Item RootItem { get; }

	public Item QuestStashItem { get; }

	public Item QuestRaidItem { get; }

	public bool IsChangingWeapon { get; set; }

	protected ushort ushort_0;

	/// <summary>
	/// Runs the operation, or fails with its error; the task ends with the result the callback gets.
	/// </summary>
	public virtual Task<IResult> TryRunNetworkTransaction(GStruct267 operationResult, Callback callback = null)
	{
		TaskCompletionSource<IResult> source = new TaskCompletionSource<IResult>();
		Callback done = delegate(IResult result)
		{
			if (callback != null)
			{
				callback(result);
			}
			source.TrySetResult(result);
		};
		if (operationResult.Failed)
		{
			done.Fail(operationResult.Error.ToString());
		}
		else
		{
			this.Execute(operationResult.Value, done);
		}
		return source.Task;
	}

	public virtual Item ItemInHands { get; protected set; }

	public virtual bool Locked { get; set; }

	public void UpdateLockedStatus()
	{
	}

	protected virtual void OutProcess(GClass2097 executor, Item item, ItemAddress from, ItemAddress to, GInterface235 operation, Callback callback)
	{
		callback.Succeed();
	}

	protected virtual void InProcess(GClass2097 executor, Item item, ItemAddress to, bool succeed, GInterface235 operation, Callback callback)
	{
		callback.Succeed();
	}

	public virtual void InventoryCheckMagazine(GClass2026 magazine, bool notify)
	{
	}

	public virtual void StrictCheckMagazine(GClass2026 magazine, bool status, int skill = 0, bool notify = false, bool useOperation = true)
	{
	}

	public void NotifyMagazineChecked(string shortName)
	{
	}

	public void method_25(GClass2026 magazine, bool status, int skill, bool useOperation, bool notify)
	{
	}

	public virtual void StopProcesses()
	{
	}

	public virtual void ThrowItem(Item item, Callback callback = null, bool downDirection = false)
	{
	}

	public void CheckChamber(Weapon weapon, bool status)
	{
	}

	/// <summary>
	/// An operation on an item first lets the item out of where it is (OutProcess), then does its work,
	/// then lets a moved item in at its destination (InProcess); the callback gets the first failure.
	/// </summary>
	public void Execute(GClass2164 operation, Callback callback)
	{
		if (callback == null)
		{
			callback = delegate(IResult result)
			{
			};
		}
		Item item = operation.Item;
		if (item == null)
		{
			GClass2458 error = operation.Run();
			if (error != null)
			{
				callback.Fail(error.ToString());
				return;
			}
			callback.Succeed();
			return;
		}
		this.OutProcess(this, item, item.Parent, operation.To, operation, delegate(IResult outResult)
		{
			if (outResult.Failed)
			{
				callback(outResult);
				return;
			}
			GClass2458 error = operation.Run();
			if (error != null)
			{
				callback.Fail(error.ToString());
				return;
			}
			if (operation.To == null)
			{
				callback.Succeed();
				return;
			}
			this.InProcess(this, item, operation.To, true, operation, callback);
		});
	}

	internal GClass2198 method_0(TogglableComponent togglable)
	{
		return this.ToggleItem(togglable);
	}

	protected virtual GClass2198 ToggleItem(TogglableComponent togglable)
	{
		return default;
	}

	public virtual void SetupItem(Item item, string zone, Vector3 position, Quaternion rotation, float setupTime, Callback callback = null)
	{
	}

	public virtual void CheckMagazineAmmoDepend(GClass2026 magazine, Action callback, bool useOperation, bool allowUncheck = false)
	{
	}

	public virtual bool CheckItemAction(Item item, ItemAddress location)
	{
		return !this.Locked;
	}

	public bool IsInventoryBlocked()
	{
		return default;
	}

	internal virtual bool vmethod_0(GClass2164 operation)
	{
		return default;
	}

	public bool IsAtReachablePlace(Item item)
	{
		return GClass2094.IsChildOf(item, this.Inventory.Equipment);
	}

	public event Action<GEventArgs17> OnInOutProcess;

	public void RaiseInOutProcessEvents(GEventArgs17 args)
	{
		if (this.OnInOutProcess != null)
		{
			this.OnInOutProcess(args);
		}
	}

	public void ExecuteShotOperation(FaceShieldComponent armor)
	{
		this.Execute(new GClass2192(this.ushort_0++, this, armor), null);
	}

	public bool CanThrow(Item item)
	{
		return !this.Locked && GClass2094.IsChildOf(item, this.Inventory.Equipment);
	}
}
