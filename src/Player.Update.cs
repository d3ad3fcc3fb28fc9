using UnityEngine;

namespace EFT
{
	public partial class Player
	{
		/// <summary>
		/// The player's frame, called by the engine: the movement context, then the height smoothing,
		/// after which the root's height is the one that the next frame's step is measured from.
		/// </summary>
		public void Update()
		{
			this.UpdateMovementContext(Time.deltaTime);
			this.HeightInterpolation(Time.deltaTime);
			this._prevHeight = this.Transform.position.y;
		}

		/// <summary>
		/// The landing may have added a Fall speed limit: the new MaxSpeed is reported.
		/// </summary>
		public void method_36(float d)
		{
			this.RaiseChangeSpeedEvent();
		}
	}
}
