/// <summary>
using EFT;
using EFT.InventoryLogic;

/// A component of an item: it joins the item's components when made.
/// </summary>
public class GClass2093
{
	/// <summary>
	/// The component adds itself to the item's Components list, so constructing it is all it takes
	/// to attach it. Constructing two components of the same type attaches both, and
	/// Item.GetItemComponent then returns the one added first.
	/// </summary>
	public GClass2093(Item item)
	{
		this.Item = item;
		item.Components.Add(this);
	}

	public Item Item { get; }
}

namespace EFT.InventoryLogic
{
	public class ArmorComponent : GClass2093
	{
		public ArmorComponent(Item item) : base(item)
		{
		}
	}

	public class FaceShieldComponent : GClass2093
	{
		public FaceShieldComponent(Item item) : base(item)
		{
		}

		/// <summary>
		/// The only shown writer is GClass2192.Run, which adds one each time it runs and sets no
		/// upper limit.
		/// </summary>
		public int Hits;
	}

	public class FoldableComponent : GClass2093
	{
		public FoldableComponent(Item item) : base(item)
		{
		}

		/// <summary>
		/// GClass2180.Run writes this field with the operation's Value.
		/// </summary>
		public bool Folded { get; set; }

		public bool BlockFolding { get; set; }
	}

	public class KeyComponent : GClass2093
	{
		public KeyComponent(Item item) : base(item)
		{
		}
	}

	public class KnifeComponent : GClass2093
	{
		public KnifeComponent(Item item) : base(item)
		{
		}
	}

	public class LockableComponent : GClass2093
	{
		public LockableComponent(Item item) : base(item)
		{
		}
	}

	public class MapComponent : GClass2093
	{
		public MapComponent(Item item) : base(item)
		{
		}
	}

	public class NightVisionComponent : GClass2093
	{
		public NightVisionComponent(Item item) : base(item)
		{
		}
	}

	public class SightComponent : GClass2093
	{
		public SightComponent(Item item) : base(item)
		{
		}

		/// <summary>
		/// GClass2007 reads this value when it describes a slot, and falls back to Optic when the
		/// item has no sight component.
		/// </summary>
		public GClass2007.SightType SightType { get; set; }
	}

	public class SilencerComponent : GClass2093
	{
		public SilencerComponent(Item item) : base(item)
		{
		}
	}

	public class TagComponent : GClass2093
	{
		public TagComponent(Item item) : base(item)
		{
		}
	}

	public class ThermalVisionComponent : GClass2093
	{
		public ThermalVisionComponent(Item item) : base(item)
		{
		}
	}

	public class TogglableComponent : GClass2093
	{
		public TogglableComponent(Item item) : base(item)
		{
		}

		/// <summary>
		/// GClass2198.Run also writes this value, setting it to the value the operation captured.
		/// </summary>
		public bool On { get; set; }

		public float LastToggleTime { get; set; }

		/// <summary>
		/// Builds the operation of the item's controller that turns the component to the value; a
		/// component already there gives the error instead. Unless simulated, the value is set now.
		/// </summary>
		public GStruct267 Set(bool value, bool simulate, bool fromServer)
		{
			if (this.On == value)
			{
				return new Player.GClass2473(this, value);
			}
			// Looks up the owner of the address the item sits at and asks it, cast to GClass2100,
			// to build the toggle operation; an item with no such owner fails the cast.
			GClass2198 operation = ((GClass2100)GClass1855.GetOwner(this.Item.Parent)).method_0(this);
			// When simulating, On is left unchanged, so only running the returned operation
			// changes the state.
			if (!simulate)
			{
				this.On = value;
			}
			return operation;
		}
	}
}
