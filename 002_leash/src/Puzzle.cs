using UnityEngine;

/// <summary>
/// The board of the level being played: cols by rows board spots, row 0 at the top.
/// </summary>
public class Puzzle : MonoBehaviour
{
	public static Puzzle @get { get; private set; }

	public class TouchInfo
	{
		/// <summary>
		/// True when the move merged pieces rather than swapping them.
		/// </summary>
		public bool m_bMergeMove;
	}

	public int cols;
	public int rows;
	public PuzzleLevelData puzzleLevelData;

	/// <summary>
	/// Cascade matches made by the last move.
	/// </summary>
	public int m_nNumCascadeMatches;
	public TouchInfo m_pLastTouchInfo = new TouchInfo();

	private BoardSpot[,] m_aBoardSpots;

	private void OnEnable()
	{
		@get = this;
	}

	private void OnDisable()
	{
		if (@get == this)
			@get = null;
	}

	/// <summary>
	/// The board is built from cols and rows here, after they have been set.
	/// </summary>
	private void Start()
	{
		m_aBoardSpots = new BoardSpot[cols, rows];
		for (var nCol = 0; nCol < cols; nCol++)
		{
			for (var nRow = 0; nRow < rows; nRow++)
			{
				m_aBoardSpots[nCol, nRow] = new BoardSpot();
			}
		}
	}

	/// <summary>
	/// Null off the board, and before the board is built.
	/// </summary>
	public BoardSpot GetBoardSpot(CRPair crPair)
	{
		if (m_aBoardSpots == null || crPair.col < 0 || crPair.row < 0 || crPair.col >= m_aBoardSpots.GetLength(0) || crPair.row >= m_aBoardSpots.GetLength(1))
			return null;

		return m_aBoardSpots[crPair.col, crPair.row];
	}

	/// <summary>
	/// Stops game time until it is set back.
	/// </summary>
	public void Pause()
	{
		Time.timeScale = 0f;
	}
}
