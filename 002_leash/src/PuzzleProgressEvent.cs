using UnityEngine;

/// <summary>
/// Raised when the score changes: the new score and the amount added.
/// </summary>
public class PuzzleProgressEvent : ZGameEvent
{
	public PuzzleProgressEvent( int nScore, int nScoreChange )
	{
		score		= nScore;
		scoreChange	= nScoreChange;
	}


	public int	score		{ get; private set; }
	public int	scoreChange	{ get; private set; }
}
