using EFT;

public class GClass1384
{
	public GClass1384(Player player)
	{
		this.player = player;
	}

	private readonly Player player;

	public EPlayerState CurrentState { get; set; }

	public void MakeMark(EPlayerState state)
	{
	}

	public float GetDistanceFromMark(EPlayerState state)
	{
		return default;
	}
}
