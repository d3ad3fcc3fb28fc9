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

	public static GStruct268<GClass2120> Discard(Item item, GClass2100 controller, bool simulate, bool ignoreRestrictions)
	{
		return default;
	}
}
