/// <summary>
/// The player's user record on the Parse server, whose wallet the CParseWallet modifiers change.
/// </summary>
public class ZParseUser
{
}
