namespace leash.core.killswitches
{
	/// <summary>
	/// A feature that can be switched off remotely.
	/// </summary>
	public enum KillSwitch
	{
		FACEBOOK,
	}
}
