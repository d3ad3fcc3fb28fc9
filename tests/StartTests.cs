/*
 * Checks that one player created in a new World is linked to its inventory controller, the shared
 * equipment, its movement context's pose, empty hands, the world's registry and a pedometer that
 * follows its state.
 */
using Comfort.Common;
using EFT;
using UnityEngine;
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
			Assert.Same(player, ((EFT.Player.PlayerInventoryController)player.GClass2100_0).player_0);
			Assert.Same(world.Equipment, player.GClass2100_0.Inventory.Equipment);
			Assert.Equal(player.MovementContext.PoseLevel, player.PoseLevel);
			Assert.IsType<EFT.Player.EmptyHandsController>(player.HandsController);
			Assert.Contains(player, Singleton<GameWorld>.Instance.RegisteredPlayers);
			player.Move(new Vector2(0f, 1f));
			Assert.Equal(EPlayerState.Run, player.Pedometer.CurrentState);
		}
	}
}
