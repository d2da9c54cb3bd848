/// <summary>
/// The level being played and the fills that new pieces are drawn from.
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
