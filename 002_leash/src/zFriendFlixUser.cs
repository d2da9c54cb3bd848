/// <summary>
/// A player as seen by friends; only its gift types are needed here.
/// </summary>
public class zFriendFlixUser
{
	/// <summary>
	/// What a gift or doober gives the player.
	/// </summary>
	public enum GiftTypes
	{
		ExtraMoves,
	}
}
