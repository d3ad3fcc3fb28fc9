/*
 * Item type taken by GClass2100's magazine checks, adding counts, check and malfunction values.
 */
using EFT.InventoryLogic;

public class GClass2026 : Item
{
	public GClass2026(string id) : base(id)
	{
	}

	public int Count { get; set; }

	public int MaxCount { get; set; }

	public float CheckTimeModifier { get; set; }

	public float MalfunctionChance { get; set; }
}
