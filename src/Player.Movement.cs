namespace EFT
{
	public partial class Player
	{
		public void method_36(float d)
		{
		}
	}
}
