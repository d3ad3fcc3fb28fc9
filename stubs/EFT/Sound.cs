// Stand-in for the game's engine-side sound players and sources.
namespace EFT
{
	public class BaseSoundPlayer
	{
		public class SoundElement
		{
		}
	}

	public class BetterSource
	{
		public void Release()
		{
		}
	}

	public class SoundBank
	{
	}

	public class SurfaceSet
	{
	}

	public class WeaponSoundPlayer : UnityEngine.MonoBehaviour
	{
		public bool IsSilenced { get; set; }

		public Player.FirearmController Controller;

		public BifacialTransform Fireport;

		public Player Player;

		public void Init(Player.FirearmController controller, BifacialTransform fireport, Player player)
		{
			this.Controller = controller;
			this.Fireport = fireport;
			this.Player = player;
		}
	}
}

namespace EFT.EnvironmentEffect
{
	public class BetterPropagationVolume
	{
	}
}
