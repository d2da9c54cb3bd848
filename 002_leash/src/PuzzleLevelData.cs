/// <summary>
/// The level being played, and whether it is timed.
/// </summary>
public class PuzzleLevelData
{
	public bool isTimed;
	public PuzzleLevel PuzzleLevel;
}

public class PuzzleLevel
{
	public string name;

	/// <summary>
	/// The score needed for each star, lowest first.
	/// </summary>
	public int[] m_StarScores;
}
