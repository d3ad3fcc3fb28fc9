using Comfort.Common;
using EFT;
using Xunit;

namespace Player.Tests
{
	public class StartTests
	{
		[Fact]
		public void CreateJoinsTheParts()
		{
			World world = new World();
			EFT.Player player = world.Player;
			Assert.Same(world.Equipment, player.GClass2100_0.Inventory.Equipment);
			Assert.NotNull(player.MovementContext);
			Assert.Equal(player.MovementContext.PoseLevel, player.PoseLevel);
			Assert.Contains(player, Singleton<GameWorld>.Instance.RegisteredPlayers);
		}
	}
}
