/*
 * Enumerations for command outcomes, player poses, movement states and physical conditions;
 * several of them have no members.
 */
using EFT;

namespace EFT
{
	public enum CommandStatus
	{
		Begin,
		Succeed,
		Failed,
	}

	public enum EDoorState
	{
	}

	public enum EPhraseTrigger
	{
		OnBeingHurt,
		NeedAmmo,
	}

	/// <summary>
	/// Each condition is its own bit, so 9 means LeftLegDamaged together with LeftArmDamaged.
	/// </summary>
	[System.Flags]
	public enum EPhysicalCondition
	{
		LeftLegDamaged = 1,
		RightLegDamaged = 2,
		OnPainkillers = 4,
		LeftArmDamaged = 8,
		RightArmDamaged = 16,
	}

	public enum EPlayerPose
	{
		Stand,
		Duck,
		Prone,
	}

	public enum EPlayerState
	{
		Idle,
		ProneIdle,
		ProneMove,
		Run,
		Sprint,
		Jump,
		BreachDoor,
	}

	public enum ETagStatus
	{
	}

	public enum EUpdateMode
	{
	}

	public enum EUpdateQueue
	{
	}

	public enum EVoipState
	{
	}
}
