/// <summary>
/// Carries the score as shown on the HUD, which trails the real score while it counts up.
/// </summary>
public class PuzzleScoreEvent : ZGameEvent
{
	public PuzzleScoreEvent( int nScore )
	{
		score = nScore;
	}


	public int	score	{ get; private set; }
}
