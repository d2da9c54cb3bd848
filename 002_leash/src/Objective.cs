using System;
using System.Collections.Generic;

/// <summary>
/// One goal of a level: a type and a target count. While it is active, trackers of its type (or
/// score, for a Score objective) count toward the target.
/// </summary>
public class Objective
{
	/// <summary>
	/// Used as an index into int[27] arrays, so every value must stay below 27. The matching types
	/// start at MatchingTypeFirst and follow PuzzlePiece.eMatchingPieceType in order.
	/// </summary>
	public enum Types
	{
		None,
		Score,
		Paint,
		BoardRevealAny,
		EvilWall,
		BoardDiggingAny,
		NormanLight,
		Clock,
		Climber,
		MatchingTypeFirst,
		MatchingTypeP1 = MatchingTypeFirst,
		MatchingTypeP2,
		MatchingTypeP3,
		MatchingTypeP4,
		MatchingTypeP5,
		MatchingTypeP6,
	};

	/// <summary>
	/// Raised when the HUD should show new counts: on each collect, except TryCollectNoHudUpdate,
	/// and on ManuallyUpdateHud. ClearEvents removes every handler.
	/// </summary>
	public event Action<Objective> OnUpdateHud;

	public Types ObjectiveType { get { return m_eType; } }
	public int TargetCount { get { return m_nTargetCount; } }
	public int RemainingCount { get { return m_nTargetCount - m_nCollectedCount; } }
	public bool IsComplete { get { return m_nCollectedCount >= m_nTargetCount; } }

	/// <summary>
	/// True when the trackers already on their way out will complete the objective once they are
	/// destroyed.
	/// </summary>
	public bool IsCompleteAfterPending { get { return m_nCollectedCount + m_pPendingTrackers.Count >= m_nTargetCount; } }

	private Types m_eType;
	private int m_nTargetCount;
	private int m_nCollectedCount;
	private string m_sRespawnPieceSetID;
	private int m_nRespawnBlock;
	private int m_nNumSpawned;

	//pre destroyed trackers that will be collected when they are destroyed
	private List<ObjectiveTracker> m_pPendingTrackers = new List<ObjectiveTracker>();

	public Objective(ObjectiveTreeDefinition.Node pDefinition)
	{
		m_eType = pDefinition.m_Type;
		m_nTargetCount = pDefinition.m_Count;
		m_sRespawnPieceSetID = pDefinition.m_RespawnPieceSetID;
		m_nRespawnBlock = pDefinition.m_RespawnBlock;
	}

	public void ClearEvents()
	{
		OnUpdateHud = null;
	}

	public void ManuallyUpdateHud()
	{
		if (OnUpdateHud != null)
			OnUpdateHud(this);
	}

	public bool TryCollect(ObjectiveTracker pTracker)
	{
		if (!TryCollectNoHudUpdate(pTracker))
			return false;

		ManuallyUpdateHud();
		return true;
	}

	/// <summary>
	/// Counts nAmount when eType is this objective's type; the manager sends score this way.
	/// </summary>
	public bool TryCollect(Types eType, int nAmount)
	{
		if (!Collect(eType, nAmount))
			return false;

		ManuallyUpdateHud();
		return true;
	}

	public bool TryCollectNoHudUpdate(ObjectiveTracker pTracker)
	{
		// A pending tracker leaves the pending list here, so it is never counted twice.
		m_pPendingTrackers.Remove(pTracker);
		return Collect(pTracker.m_Type, 1);
	}

	/// <summary>
	/// Only trackers collected on destroy are still to be collected after their pre-destroy; one
	/// collected on create never counts again.
	/// </summary>
	public void TryPendingCollect(ObjectiveTracker pTracker)
	{
		if (pTracker.m_CollectTime != ObjectiveTracker.CollectTime.OnDestroy)
			return;

		if (WillCollect(pTracker))
			m_pPendingTrackers.Add(pTracker);
	}

	/// <summary>
	/// Climbers enter at the top of the board and leave at the bottom, like droppers.
	/// </summary>
	public bool IsAnyDropperType()
	{
		return m_eType == Types.Climber;
	}

	public bool IsAnyMatchingPieceType()
	{
		return m_eType >= Types.MatchingTypeFirst && m_eType <= Types.MatchingTypeP6;
	}

	public void ObjectiveTrackerCreated(ObjectiveTracker pTracker)
	{
		if (pTracker.m_Type == m_eType)
			m_nNumSpawned++;
	}

	/// <summary>
	/// False for a tracker of another type, or once the pending trackers fill the target.
	/// </summary>
	public bool WillCollect(ObjectiveTracker pTracker)
	{
		return pTracker.m_Type == m_eType && !IsCompleteAfterPending;
	}

	/// <summary>
	/// A piece of this objective's set is respawned only after one has spawned, while the
	/// objective still needs more than the pending trackers, and while fewer of its pieces are on
	/// the board than both the limit and the count still needed.
	/// </summary>
	public bool ShouldRespawnPieceSetID(string sPieceSetID, int nOnBoardLimit)
	{
		if (m_sRespawnPieceSetID == null || sPieceSetID != m_sRespawnPieceSetID || m_nNumSpawned == 0 || IsCompleteAfterPending)
			return false;

		var nOnBoard = ObjectiveManager.get.GetObjectiveRefCount(m_eType);
		var nNeeded = m_nTargetCount - m_nCollectedCount - m_pPendingTrackers.Count;
		return nOnBoard < nOnBoardLimit && nOnBoard < nNeeded;
	}

	/// <summary>
	/// An objective whose pieces respawn in one board block has a rule for its piece set: spots in
	/// that block are valid, others set bExcluded. Otherwise it has no rule and returns false.
	/// </summary>
	public bool IsValidRespawnBoardSpot(BoardSpot pBoardSpot, string sPieceSetID, ref bool bExcluded)
	{
		if (m_nRespawnBlock == -1 || sPieceSetID != m_sRespawnPieceSetID)
			return false;

		if (pBoardSpot.m_Block == m_nRespawnBlock)
			return true;

		bExcluded = true;
		return false;
	}

	/// <summary>
	/// Each pending tracker holds the operation until it is destroyed and collected.
	/// </summary>
	public void HavePendingHoldNextMoveOperation(PuzzleNextMoveOperation pNextMoveOperation)
	{
		for (var i = 0; i < m_pPendingTrackers.Count; i++)
		{
			m_pPendingTrackers[i].HoldNextMoveOperation(pNextMoveOperation);
		}
	}

	/// <summary>
	/// Counts stop at the target, and a zero or negative amount changes nothing.
	/// </summary>
	private bool Collect(Types eType, int nAmount)
	{
		if (eType != m_eType || IsComplete || nAmount <= 0)
			return false;

		m_nCollectedCount = Math.Min(m_nCollectedCount + nAmount, m_nTargetCount);
		return true;
	}
}
