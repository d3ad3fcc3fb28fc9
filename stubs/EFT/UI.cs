// Stand-in for the game's UI panels.
namespace EFT.UI
{
	public class GameUI
	{
		public GesturesQuickPanel GesturesQuickPanel { get; set; }
	}

	public class GesturesQuickPanel
	{
		public void ShowDropdown()
		{
		}
	}
}
