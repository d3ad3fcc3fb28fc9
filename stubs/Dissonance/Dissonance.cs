// Stand-in for the Dissonance voice chat library: the types the player names.
namespace Dissonance
{
	public class DissonanceComms
	{
	}

	public interface IDissonancePlayer
	{
	}
}
