/// <summary>
/// One spot of the puzzle board and the piece standing on it.
/// </summary>
public class BoardSpot
{
	/// <summary>
	/// Inside the grid but not part of the board's shape.
	/// </summary>
	public bool offBoard;

	/// <summary>
	/// Scrolled out of the visible part of the board.
	/// </summary>
	public bool isScrollClipped;

	public bool blocked;

	/// <summary>
	/// The piece here can fall into an empty spot below.
	/// </summary>
	public bool moveable;

	public PuzzlePiece puzzlePiece;

	/// <summary>
	/// The board block this spot belongs to, -1 for none.
	/// </summary>
	public int m_Block;
}
