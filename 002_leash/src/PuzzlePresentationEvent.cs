/// <summary>
/// Marks a step of the round's presentation: the intro finishing, or one of the ways the round ends.
/// </summary>
public class PuzzlePresentationEvent : ZGameEvent
{
	public enum types
	{
		IntroComplete,
		RoundOverRemainingMoves,
		RoundOverLastCall,
		RoundOverGoalAchieved,
		RoundOverGoalFailed,
	}

	public PuzzlePresentationEvent( types eType )
	{
		type = eType;
	}


	public types	type	{ get; private set; }
}
