// Stand-in for the RootMotion FinalIK inverse kinematics library: the components the player holds.
namespace RootMotion.FinalIK
{
	public class FullBodyBipedIK
	{
	}

	public class GrounderFBBIK
	{
	}

	public class HitReaction
	{
	}

	public class LimbIK
	{
	}
}
