public class GClass658
{
	public bool Sprinting { get; set; }

	public bool HoldingBreath { get; set; }

	public void OnThrow(bool lowThrow)
	{
	}

	public void HoldBreath(bool isActive)
	{
		this.HoldingBreath = isActive;
	}

	public void Aim(float weight)
	{
	}

	public void Unsubscribe()
	{
	}
}
