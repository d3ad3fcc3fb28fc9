// Stand-in for the Diz.Jobs library: its namespace, which the player imports.
namespace Diz.Jobs
{
	public class NamespaceAnchor
	{
	}
}
