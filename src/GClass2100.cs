using System;
using System.Collections.Generic;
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

	public event Action<bool> OnLockedStatusChanged;

	/// <summary>
	/// Tells the listeners the lock state as it is now.
	/// </summary>
	public void UpdateLockedStatus()
	{
		if (this.OnLockedStatusChanged != null)
		{
			this.OnLockedStatusChanged(this.Locked);
		}
	}

	protected virtual void OutProcess(GClass2097 executor, Item item, ItemAddress from, ItemAddress to, GInterface235 operation, Callback callback)
	{
		callback.Succeed();
	}

	protected virtual void InProcess(GClass2097 executor, Item item, ItemAddress to, bool succeed, GInterface235 operation, Callback callback)
	{
		callback.Succeed();
	}

	/// <summary>
	/// The base controller runs no check process: the magazine is checked at once.
	/// </summary>
	public virtual void InventoryCheckMagazine(GClass2026 magazine, bool notify)
	{
		this.StrictCheckMagazine(magazine, true, 0, notify, true);
	}

	public virtual void StrictCheckMagazine(GClass2026 magazine, bool status, int skill = 0, bool notify = false, bool useOperation = true)
	{
		this.method_25(magazine, status, skill, useOperation, notify);
	}

	public event Action<string> OnMagazineChecked;

	public void NotifyMagazineChecked(string shortName)
	{
		if (this.OnMagazineChecked != null)
		{
			this.OnMagazineChecked(shortName);
		}
	}

	/// <summary>
	/// Records the magazine's checked state and level in the profile, as an operation with the next id
	/// when useOperation is set.
	/// </summary>
	public void method_25(GClass2026 magazine, bool status, int skill, bool useOperation, bool notify)
	{
		if (useOperation)
		{
			this.Execute(new GClass2170(this.ushort_0++, this, status, skill, magazine, this.Profile), null);
			return;
		}
		new GClass2170(0, this, status, skill, magazine, this.Profile).Run();
	}

	/// <summary>
	/// The base controller holds no processes to stop.
	/// </summary>
	public virtual void StopProcesses()
	{
	}

	public virtual void ThrowItem(Item item, Callback callback = null, bool downDirection = false)
	{
		this.Execute(new Class1773(this.ushort_0++, this, item, null, downDirection), callback);
	}

	/// <summary>
	/// Ids of the weapons whose chamber is checked.
	/// </summary>
	public readonly HashSet<string> CheckedChambers = new HashSet<string>();

	public void CheckChamber(Weapon weapon, bool status)
	{
		if (status)
		{
			this.CheckedChambers.Add(weapon.Id);
			return;
		}
		this.CheckedChambers.Remove(weapon.Id);
	}

	/// <summary>
	/// The item is let out of where it is (OutProcess), then the operation does its work and, when the
	/// item moves, it is let in at its destination (InProcess) with the work's outcome. The callback gets
	/// the first failure.
	/// </summary>
	public void Execute(GClass2164 operation, Callback callback)
	{
		GClass2458 error = null;
		Callback finish = delegate(IResult result)
		{
			if (callback != null)
			{
				callback(error != null ? new Result<object>(null, error.ToString()) : result);
			}
		};
		Item item = operation.Item;
		if (item == null)
		{
			error = operation.Run();
			finish.Succeed();
			return;
		}
		this.OutProcess(this, item, item.Parent, operation.To, operation, delegate(IResult outResult)
		{
			if (outResult.Failed)
			{
				finish(outResult);
				return;
			}
			error = operation.Run();
			if (operation.To == null)
			{
				finish(outResult);
				return;
			}
			this.InProcess(this, item, operation.To, error == null, operation, finish);
		});
	}

	internal GClass2198 method_0(TogglableComponent togglable)
	{
		return this.ToggleItem(togglable);
	}

	protected virtual GClass2198 ToggleItem(TogglableComponent togglable)
	{
		return new GClass2198(this.ushort_0++, this, togglable, !togglable.On);
	}

	public virtual void SetupItem(Item item, string zone, Vector3 position, Quaternion rotation, float setupTime, Callback callback = null)
	{
		this.Execute(new GClass2191(this.ushort_0++, this, item, zone, position, rotation, null, setupTime), callback);
	}

	/// <summary>
	/// The base controller keeps no checked state that depends on the ammo.
	/// </summary>
	public virtual void CheckMagazineAmmoDepend(GClass2026 magazine, Action callback, bool useOperation, bool allowUncheck = false)
	{
		callback();
	}

	/// <summary>
	/// An item may act while it is in the equipment.
	/// </summary>
	public virtual bool CheckItemAction(Item item, ItemAddress location)
	{
		return this.IsAtReachablePlace(item);
	}

	public bool InventoryBlocked { get; set; }

	public bool IsInventoryBlocked()
	{
		return this.InventoryBlocked;
	}

	internal virtual bool vmethod_0(GClass2164 operation)
	{
		return true;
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
