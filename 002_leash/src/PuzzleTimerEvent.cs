/// <summary>
/// Whole seconds left in a timed round; timeJustBought is set only on the event raised right after
/// a time purchase.
/// </summary>
public class PuzzleTimerEvent : ZGameEvent
{
	public PuzzleTimerEvent( int nTimeLeft, bool bTimeJustBought )
	{
		timeLeft		= nTimeLeft;
		timeJustBought	= bTimeJustBought;
	}


	public int	timeLeft		{ get; private set; }
	public bool	timeJustBought	{ get; private set; }
}
