using EFT.InventoryLogic;

public class GClass2112
{
	/// <summary>
	/// An item folds only when it has a foldable component that does not block folding.
	/// </summary>
	public static bool CanFold(Item item, out FoldableComponent foldable)
	{
		foldable = item.GetItemComponent<FoldableComponent>();
		return foldable != null && !foldable.BlockFolding;
	}

	/// <summary>
	/// Takes the item out of the controller's inventory, unless simulated. Without ignoring
	/// restrictions, only an item the controller may throw is discarded.
	/// </summary>
	public static GStruct268<GClass2120> Discard(Item item, GClass2100 controller, bool simulate, bool ignoreRestrictions)
	{
		if (!ignoreRestrictions && !controller.CanThrow(item))
		{
			return new GClass2530("Can't discard item: " + item);
		}
		if (!simulate)
		{
			((Slot)item.Parent.Container).RemoveItem();
		}
		return new GClass2120();
	}
}
