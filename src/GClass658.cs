/// <summary>
/// The player's physical state: sprint, breath, and the stamina that throws spend and aiming weighs on.
/// </summary>
public class GClass658
{
	public bool Sprinting { get; set; }

	public bool HoldingBreath { get; set; }

	public float Stamina = 1f;

	public float ThrowStaminaCost;

	public float LowThrowStaminaCost;

	public float AimWeight;

	public void OnThrow(bool lowThrow)
	{
		this.Stamina -= lowThrow ? this.LowThrowStaminaCost : this.ThrowStaminaCost;
	}

	public void HoldBreath(bool isActive)
	{
		this.HoldingBreath = isActive;
	}

	public void Aim(float weight)
	{
		this.AimWeight = weight;
	}

	public void Unsubscribe()
	{
	}
}
