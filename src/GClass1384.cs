using System.Collections.Generic;
using EFT;
using UnityEngine;

/// <summary>
/// The pedometer: the player's position is marked per movement state, and the distance is measured from that mark.
/// </summary>
public class GClass1384
{
	public GClass1384(Player player)
	{
		this.player = player;
	}

	private readonly Player player;

	private readonly Dictionary<EPlayerState, Vector3> marks = new Dictionary<EPlayerState, Vector3>();

	public EPlayerState CurrentState { get; set; }

	public void MakeMark(EPlayerState state)
	{
		this.marks[state] = this.player.Position;
	}

	public float GetDistanceFromMark(EPlayerState state)
	{
		Vector3 mark;
		if (!this.marks.TryGetValue(state, out mark))
		{
			return 0f;
		}
		return Vector3.Distance(mark, this.player.Position);
	}
}
