using Comfort.Common;
using EFT.InventoryLogic;

namespace EFT
{
	public partial class Player
	{
		public class Class833
		{
			public Class833(Player player, Item item)
			{
			}

			public void Execute()
			{
			}
		}

		public class Class834
		{
			public Class834(Player player, Item item)
			{
			}

			public void Execute()
			{
			}
		}

		public class Class840
		{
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
				return default;
			}

			public Player.FirearmController method_1()
			{
				return default;
			}
		}

		public class Class855
		{
			public Player player_0;

			public GClass2079 throwWeap;

			public Player.GrenadeController method_0()
			{
				return default;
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
				return default;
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
				return default;
			}
		}

		public class Class858
		{
			public Player player_0;

			public KnifeComponent knife;

			public Player.KnifeController method_0()
			{
				return default;
			}
		}

		public class Class859
		{
			public Player player_0;

			public Item item;

			public Player.UsableItemController method_0()
			{
				return default;
			}
		}

		public class Class860
		{
			public Player player_0;

			public Item item;

			public Player.QuickUseItemController method_0()
			{
				return default;
			}
		}

		public class Class861
		{
			public Player player_0;

			public GClass2079 throwWeap;

			public Player.QuickGrenadeThrowController method_0()
			{
				return default;
			}
		}

		public class Class862
		{
			public Player player_0;

			public KnifeComponent knife;

			public Player.QuickKnifeKickController method_0()
			{
				return default;
			}
		}

		public class Class863
		{
			public Callback<GInterface93> completeCallback;

			public void method_0()
			{
			}

			public void method_1(Result<GInterface97> result)
			{
			}

			public void method_2(Result<GInterface98> result)
			{
			}

			public void method_3(Result<GInterface101> result)
			{
			}

			public void method_4(Result<GInterface101> result)
			{
			}

			public void method_5(Result<GInterface99> result)
			{
			}

			public void method_6(Result<GInterface100> result)
			{
			}

			public void method_7(Result<GInterface106> result)
			{
			}
		}

		public class Class864
		{
			public Player player_0;

			public Callback callback;

			public void method_0(IResult result)
			{
			}
		}

		public class Class865
		{
			public Player player_0;

			public Callback callback;

			public void method_0(Result<GInterface99> r)
			{
			}

			public void method_1(Result<GInterface100> r)
			{
			}

			public void method_2(Result<GInterface95> r)
			{
			}
		}

		public class Class866
		{
			public Player player_0;

			public Callback callback;

			public void method_0(Result<GInterface93> r)
			{
			}

			public void method_1(IResult r)
			{
			}
		}

		public class Class867 : System.Collections.IEnumerator
		{
			public Player player_0;

			public Class867(int state)
			{
			}

			public object Current { get; set; }

			public bool MoveNext()
			{
				return default;
			}

			public void Reset()
			{
			}
		}
	}
}
