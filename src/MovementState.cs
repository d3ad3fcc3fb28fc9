using EFT;
using UnityEngine;

namespace EFT
{
	public class MovementState
	{
		public EPlayerState Name;

		public void SetTilt(float tilt)
		{
		}

		public void BlindFire(int dir)
		{
		}

		public void SetStep(int dir)
		{
		}

		public void Prone()
		{
		}

		public void Move(Vector2 direction)
		{
		}

		public void ChangePose(float delta)
		{
		}

		public void ChangeSpeed(float delta)
		{
		}

		public void Rotate(Vector2 delta, bool ignoreClamp)
		{
		}

		public void Jump()
		{
		}

		public void EnableSprint(bool enable, bool isToggle)
		{
		}

		public void EnableBreath(bool enable)
		{
		}
	}
}
