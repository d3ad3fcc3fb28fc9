namespace EFT
{
	public partial class Player
	{
		/// <summary>
		/// The landing may have added a Fall speed limit: the new MaxSpeed is reported.
		/// </summary>
		public void method_36(float d)
		{
			this.RaiseChangeSpeedEvent();
		}
	}
}
