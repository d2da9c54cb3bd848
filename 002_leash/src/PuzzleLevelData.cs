/// <summary>
/// The level being played and the fills that new pieces are drawn from.
/// </summary>
public class PuzzleLevelData
{
	public bool isTimed;
	public PuzzleLevel PuzzleLevel;

	/// <summary>
	/// Pieces added to the fills on top of the level's own.
	/// </summary>
	public int m_nExtraFillPieces;

	public void AddExtraPieceToFills()
	{
		m_nExtraFillPieces++;
	}
}

public class PuzzleLevel
{
	public string name;

	/// <summary>
	/// The score needed for each star, lowest first.
	/// </summary>
	public int[] m_StarScores;
}
