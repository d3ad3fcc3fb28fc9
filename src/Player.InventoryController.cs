using Comfort.Common;
using EFT.InventoryLogic;

namespace EFT
{
	public partial class Player
	{
		protected internal partial class PlayerInventoryController
		{
			/// <summary>
			/// The moved item when it is the one in hands; otherwise null.
			/// </summary>
			public Item method_31(Item item, ItemAddress to)
			{
				if (item != this.ItemInHands)
				{
					return null;
				}
				return item;
			}

			public class Class723
			{
				public Class723(GClass2026 magazine, float speed, Callback callback)
				{
				}

				public void Proceed()
				{
				}

				public void TryProceedForItem(GClass2026 magazine)
				{
				}
			}

			public class Class732
			{
				public Player.PlayerInventoryController playerInventoryController_0;

				public GClass2026 magazine;

				public bool notify;

				public float speed;

				public void method_0(IResult result)
				{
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
