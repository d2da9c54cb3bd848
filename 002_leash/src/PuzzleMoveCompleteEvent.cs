/*
 * Carries one move's chain length, qualification flag and running score: AddScore accumulates, and
 * SetChainScore snapshots the total so far, so later additions become postScore.
 */
using UnityEngine;

public class PuzzleMoveCompleteEvent : ZGameEvent
{
	public PuzzleMoveCompleteEvent( int nChainLength, bool bQualifiedChain )
	{
		chainLength			= nChainLength;
		chainQualified		= bQualifiedChain;

		specialMultiplier	= 1.0f;
	}


	public int	chainLength		{ get; private set; }
	public bool	chainQualified	{ get; private set; }

	public int	moveTotalScore	{ get; private set; }
	public int	chainScore		{ get; private set; }
	public int	postScore		{ get { return moveTotalScore - chainScore; } }

	public float	specialMultiplier	{ get; private set; }


	public void AdjustSpecialMultiplier( float fAdjust )
	{
		// Adjustments compound, so 0.5 then 0.2 gives 1.0 × 1.5 × 1.2 = 1.8.
		specialMultiplier *= 1.0f + fAdjust;
	}

	public void SetChainScore()
	{
		chainScore = moveTotalScore;
	}

	public void AddScore( int nScore )
	{
		moveTotalScore += nScore;
	}
}
