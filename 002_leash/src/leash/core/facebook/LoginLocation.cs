namespace leash.core.facebook
{
	/// <summary>
	/// Where in the game a Facebook login was started from.
	/// </summary>
	public enum LoginLocation
	{
		ConnectPrompt,
	}
}
