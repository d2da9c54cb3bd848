/// <summary>
/// Asks the displays of one gift type to add an amount, e.g. extra moves landing on the moves count.
/// </summary>
public class IncrementDisplayEvent : ZGameEvent
{
	public zFriendFlixUser.GiftTypes m_Type;
	public int m_AmountToAdd;

	public IncrementDisplayEvent( zFriendFlixUser.GiftTypes eType, int nAmountToAdd )
	{
		m_Type			= eType;
		m_AmountToAdd	= nAmountToAdd;
	}
}
