/// <summary>
/// Moves left in the round, with the moves bought so far; movesJustBought is set only on the event
/// raised right after a purchase.
/// </summary>
public class PuzzleMovesEvent : ZGameEvent
{
	public PuzzleMovesEvent( int nMovesLeft, int nMovesBought, bool bMovesJustBought )
	{
		movesLeft		= nMovesLeft;
		movesBought		= nMovesBought;
		movesJustBought	= bMovesJustBought;
	}


	public int	movesLeft		{ get; private set; }
	public int	movesBought		{ get; private set; }
	public bool	movesJustBought	{ get; private set; }
}
