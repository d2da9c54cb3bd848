using UnityEngine;

/// <summary>
/// A piece on the puzzle board.
/// </summary>
public class PuzzlePiece : MonoBehaviour
{
	/// <summary>
	/// How the piece leaves the board when it dies.
	/// </summary>
	public enum eDieModes
	{
		normal,
		dropperCollect,		//collected at the bottom of the board
		hudObjective,		//flies to its objective on the HUD
	};

	/// <summary>
	/// Objective.Types.MatchingTypeFirst onward follows this order.
	/// </summary>
	public enum eMatchingPieceType
	{
		P1,
		P2,
		P3,
		P4,
		P5,
		P6,
	};

	public eDieModes m_DieMode = eDieModes.normal;
}
