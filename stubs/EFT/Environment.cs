// Stand-in for the game's engine-side environment: environment manager, grass and surfaces.
using UnityEngine;

namespace EFT
{
	public class PlayerToGrassConnector : MonoBehaviour
	{
		public void Init(Player player)
		{
		}

		public void Remove(Player player)
		{
		}
	}
}

namespace EFT.Ballistics
{
	public class BaseBallistic
	{
		public enum ESurfaceSound
		{
		}
	}
}

namespace EFT.EnvironmentEffect
{
	public class EnvironmentManager : MonoBehaviour
	{
		public static EnvironmentManager Instance { get; set; }

		public Player UpdatedPlayer;

		public void UpdateEnvironmentForPlayer(Player player)
		{
			this.UpdatedPlayer = player;
		}
	}

	public enum EnvironmentType
	{
	}
}
