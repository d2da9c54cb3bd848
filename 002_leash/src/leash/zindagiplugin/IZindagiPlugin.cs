namespace leash.zindagiplugin
{
	/// <summary>
	/// The native Zindagi plugin of one platform. ZindagiPlugin.Instance creates the one for the
	/// platform it is built for, and stays null when built for none.
	/// </summary>
	public interface IZindagiPlugin
	{
	}
}
