/*
 * Tracks the puzzle's objectives as one globally reachable component. Setup builds an
 * ObjectiveTree from a definition. CheckForProgress pulls the tree's next set of active objectives
 * into a cached list, but only once every objective already in that list is complete.
 * ObjectiveTracker components report creation, pre-destroy, destroy and manual collection; the
 * manager keeps per-type counts of live trackers and passes each collect to every active
 * objective, rechecking progress when any of them reports a change. Score changes arrive through
 * the PuzzleProgressEvent listener registered in OnEnable, and Setup must run before anything
 * reaches CheckForProgress, because that step reads the tree.
 */
#define ENABLE_LOG_INFO

using UnityEngine;
using System.Collections.Generic;
using leash.core.logging;
using System.Linq;

public class ObjectiveManager : MonoBehaviour
{
	public static ObjectiveManager @get { get; private set; }
	public static bool HasObjectives { get { return @get != null && @get.m_pObjectiveTree != null; } }
	
    /// <summary>
    /// The number of active child objectives being tracked.
    /// </summary>
    public int NumActiveObjectives { get { return m_pActiveObjectives.Count; } }

    /// <summary>
    /// Queried to determine whether or not the puzzle should animate being complete.
    /// </summary>
    public bool IsComplete { get { return m_eState == States.Complete; } }

    private ObjectiveTree m_pObjectiveTree;
    private States m_eState;

    /// <summary>
    /// Cached by UpdateActiveObjectives each time a new set is pulled; the flags keep their values
    /// until the next pull, even if objectives complete meanwhile.
    /// </summary>
    private bool m_bIsAnyActiveObjectiveDropper;
    private bool m_bIsAnyActiveObjectivePaint;
    private bool m_bIsAnyActiveObjectiveMatchingPieceType;
    private bool m_bIsAnyActiveObjectiveBoardReveal;
    private bool m_bIsAnyActiveObjectiveDigging;
    private bool m_bIsAnyActiveObjectiveSquirrel;
    private bool m_bIsAnyActiveObjectiveNormanLight;
    
    public bool IsAnyActiveObjectiveDropper { get { return m_bIsAnyActiveObjectiveDropper;}}
    public bool IsAnyActiveObjectivePaint { get { return m_bIsAnyActiveObjectivePaint; } }
    public bool IsAnyActiveObjectiveMatchingPieceType { get { return m_bIsAnyActiveObjectiveMatchingPieceType; } }
    public bool IsAnyActiveObjectiveBoardReveal { get { return m_bIsAnyActiveObjectiveBoardReveal; } }
    public bool IsAnyActiveObjectiveDigging { get { return m_bIsAnyActiveObjectiveDigging; } }
    public bool IsAnyActiveObjectiveSquirrel { get { return m_bIsAnyActiveObjectiveSquirrel; } }
    public bool IsAnyActiveObjectiveNormanLight { get { return m_bIsAnyActiveObjectiveNormanLight; } }
    public int NumTotalObjectives { get; private set; }
    public class ObjectiveUpdateHUDEvent : ZGameEvent { };


	/// <summary>
	/// Live tracker count per objective type, indexed by the type's integer value, so every type
	/// used must cast below the array length. Trackers add one on creation and remove one on
	/// pre-destroy, or on destroy if pre-destroy never ran; Setup resets all counts to zero.
	/// </summary>
	private int[] m_aObjectiveRefCounts = new int[27];

	/// <summary>
	/// Running sum of the sizes of every pulled set. For example, a tree of 3 objectives activated
	/// as 2 and then 1 gives 2, then 3, which matches NumTotalObjectives and marks the last set for
	/// PerformNextMoveOperation.
	/// </summary>
	private int m_nNumActivatedObjectives;

	//cache these so we don't create temporary objects on update
	private List<Objective> m_pActiveObjectives = new List<Objective>();

	private ZEventBank m_pEventBank;

	private void OnEnable()
	{
		// The last enabled instance wins. OnDisable clears the slot only while it still holds
		// this instance.
		@get = this;
		m_pEventBank = new ZEventBank( ZEventBank.Listener<PuzzleProgressEvent>(OnPuzzleProgressEvent));
	}

	private void OnDisable()
	{
		if( @get == this )
		{
			@get = null;
		}
		if( m_pEventBank != null )
		{
			m_pEventBank.RemoveAll();
			m_pEventBank = null;
		}
		// Each cached objective clears its events and the cache is emptied, so after re-enabling,
		// the empty list counts as all complete and the next check pulls again.
		for( int i=0;i<m_pActiveObjectives.Count;i++)
		{
			m_pActiveObjectives[i].ClearEvents();
		}
		m_pActiveObjectives.Clear();
	}

	public void Setup(ObjectiveTreeDefinition.Root pDefinition)
	{
		// An invalid definition leaves the previous tree, counts and totals untouched.
		if (!pDefinition.IsValid)
			return;

        m_pObjectiveTree = new ObjectiveTree(pDefinition);

        for (var i = 0; i < m_aObjectiveRefCounts.Length; i++)
        {
            m_aObjectiveRefCounts[i] = 0;
        }

        m_nNumActivatedObjectives = 0;
        NumTotalObjectives = m_pObjectiveTree.GetNumObjectives();
    }

    public static void TryInitialize()
	{
		if (HasObjectives)
		{
			@get.CheckForProgress();
		}
	}

    public void UpdateHud()
    {
        for (var i = 0; i < m_pActiveObjectives.Count; i++)
        {
            m_pActiveObjectives[i].ManuallyUpdateHud();
        }
    }

	private void CheckForProgress()
    {
        UpdateActiveObjectives();
        
        // After a pull, this tests the newly pulled set. If the tree returned nothing, the empty
        // list counts as complete and the state becomes Complete.
        if (AreAllActiveObjectivesComplete())
        {
            m_eState = States.Complete;
        }
        else
        {
            m_eState = States.Initialized;
        }
    }

    private void Collect(ObjectiveTracker pTracker)
    {
        // BlockCollect is set by trackers destroyed as burned, replaced or climberExited; those
        // never count toward objectives.
        if (pTracker.BlockCollect)
            return;

        var bChanged = false;

        for (var i = 0; i < m_pActiveObjectives.Count; i++)
		{
			// Uses |= rather than ||, so every active objective still receives the tracker after
			// an earlier one reports a change.
			bChanged |= m_pActiveObjectives[i].TryCollect(pTracker);
		}

        if (bChanged)
        {
            CheckForProgress();
        }
    }

    private void ManuallyCollect(ObjectiveTracker tracker)
    {
        var bChanged = false;

        for (var i = 0; i < m_pActiveObjectives.Count; i++)
        {
            // Skips the BlockCollect check and the HUD update; ObjectiveTracker.ManuallyCollect
            // checks BlockCollect before calling in.
            bChanged |= m_pActiveObjectives[i].TryCollectNoHudUpdate(tracker);
        }

        if (bChanged)
        {
            CheckForProgress();
        }
    }

    private void CollectScore(int nAmount)
	{
		var bChanged = false;

		for (var i = 0; i < m_pActiveObjectives.Count; i++)
		{
			bChanged |= m_pActiveObjectives[i].TryCollect(Objective.Types.Score, nAmount);
		}

        if (bChanged)
        {
            CheckForProgress();
        }
    }

    private void AddPendingCollect(ObjectiveTracker pTracker)
    {
        for (var i = 0; i < m_pActiveObjectives.Count; i++)
        {
            // Only registers the tracker as pending on each objective; completion is not rechecked
            // here.
            m_pActiveObjectives[i].TryPendingCollect(pTracker);
        }
    }

    private bool AreAllActiveObjectivesComplete()
    {
        // An empty list returns true, which is what lets the first CheckForProgress pull the
        // initial set.
        var bReturn = true;

        for (var i = 0; i < m_pActiveObjectives.Count; i++)
        {
            bReturn &= m_pActiveObjectives[i].IsComplete;
        }

        return bReturn;
    }

    private void UpdateActiveObjectives()
    {
        if (AreAllActiveObjectivesComplete())
        {
            // The tree refills the cached list in place through the ref argument.
            m_pObjectiveTree.GetActiveObjectives(ref m_pActiveObjectives);
            m_nNumActivatedObjectives += m_pActiveObjectives.Count;

            if (m_pActiveObjectives.Count > 0)
            {
                // The HUD event is raised only when the pull produced at least one objective.
                ZEventSystem.Raise(new ObjectiveUpdateHUDEvent());
            }
                
            m_bIsAnyActiveObjectiveDropper = CalcIsAnyActiveObjectiveDropper();
            m_bIsAnyActiveObjectivePaint = CalcIsAnyActiveObjectiveOfType(Objective.Types.Paint);
            m_bIsAnyActiveObjectiveMatchingPieceType = CalcIsAnyActiveObjectiveMatchingPieceType();
            m_bIsAnyActiveObjectiveBoardReveal = CalcIsAnyActiveObjectiveOfType(Objective.Types.BoardRevealAny);
            m_bIsAnyActiveObjectiveSquirrel = CalcIsAnyActiveObjectiveOfType(Objective.Types.EvilWall);
            m_bIsAnyActiveObjectiveDigging = CalcIsAnyActiveObjectiveOfType(Objective.Types.BoardDiggingAny);
            m_bIsAnyActiveObjectiveNormanLight = CalcIsAnyActiveObjectiveOfType(Objective.Types.NormanLight);
        }
    }

    public bool CalcIsAnyActiveObjectiveOfType(Objective.Types eType)
	{
		var nCount = NumActiveObjectives;
		for( var i=0;i<nCount;i++ )
		{
			var pObjective = GetActiveObjectiveByIndex(i);
			if( pObjective.ObjectiveType == eType )
			{
				return true;
			}
		}
		return false;
    }

    public bool CalcIsAnyActiveObjectiveDropper()
    {
        var nCount = NumActiveObjectives;
        for (var i = 0; i < nCount; i++)
        {
            var pObjective = GetActiveObjectiveByIndex(i);
            if (pObjective.IsAnyDropperType())
            {
                return true;
            }
        }
        return false;
    }

    public bool CalcIsAnyActiveObjectiveMatchingPieceType()
    {
        var nCount = NumActiveObjectives;
        for (var i = 0; i < nCount; i++)
        {
            var pObjective = GetActiveObjectiveByIndex(i);
            if (pObjective.IsAnyMatchingPieceType())
            {
                return true;
            }
        }
        return false;
    }

	public bool CalcIsAnyActiveObjectiveMatchingPieceTypeIncomplete(Objective.Types type)
	{
		var nCount = NumActiveObjectives;
		for (var i = 0; i < nCount; i++)
		{
			var pObjective = GetActiveObjectiveByIndex(i);
			// GetActiveObjectiveByIndex can return null, so it is checked before the type and
			// completion tests.
			if (pObjective != null && pObjective.ObjectiveType == type && !pObjective.IsComplete)
			{
				return true;
			}
		}
		return false;
	}

	//called when the tracker is created
	public void ObjectiveTrackerCreated(ObjectiveTracker pTracker)
    {
		// Counted before the objectives are told, so any objective that reads GetObjectiveRefCount
		// sees this tracker already included.
		m_aObjectiveRefCounts[(int)pTracker.m_Type]++;

        //some objectives define what is valid to spawn depending on the number of trackers
        for (var i = 0; i < m_pActiveObjectives.Count; i++)
        {
            m_pActiveObjectives[i].ObjectiveTrackerCreated(pTracker);
        }

        // Trackers set to collect on create count immediately, while still being set up.
        if (pTracker.m_CollectTime == ObjectiveTracker.CollectTime.OnCreate)
            Collect(pTracker);
    }

    //called on the way out, after board spot and other piece notifications, and before the object is destroyed
    //this allows the piece have its state updated before being destroyed
    public void ObjectiveTrackerPreDestroyed(ObjectiveTracker pTracker, PuzzlePiece puzzlePiece)
    {
        m_aObjectiveRefCounts[(int)pTracker.m_Type]--;

        if (!pTracker.BlockCollect)
        {
            //by checking this before the collect, will pickup added extra objectives that get activated by the collect
            if (WillCollect(pTracker) || pTracker.m_Type == Objective.Types.Clock)
            {
                // When an active objective will collect this tracker, or it is a Clock, the
                // piece's die mode becomes hudObjective, unless it is already dropperCollect.
                if (puzzlePiece != null)
                {
                    if (puzzlePiece.m_DieMode != PuzzlePiece.eDieModes.dropperCollect)
                        puzzlePiece.m_DieMode = PuzzlePiece.eDieModes.hudObjective;
                }
            }           
        }

        if (!pTracker.BlockCollect)
        {
            // OnPreDestroy trackers collect now. Every other collect time only registers a pending
            // collect, and the progress check runs in both cases.
            if (pTracker.m_CollectTime == ObjectiveTracker.CollectTime.OnPreDestroy)
                Collect(pTracker);
            else
                AddPendingCollect(pTracker);

            CheckForProgress();
        }
    }

    private bool WillCollect(ObjectiveTracker pTracker)
    {
        for (var i = 0; i < m_pActiveObjectives.Count; i++)
        {
            if (m_pActiveObjectives[i].WillCollect(pTracker))
                return true;
        }
        return false;
    }

	public int GetObjectiveRefCount(Objective.Types eType)
	{
		return m_aObjectiveRefCounts[(int)eType];
	}

	//called right before the tracker will be destroyed
	//this allows the managed object to reference back the tracker while pieces are destroyed
	public void ObjectiveTrackerDestroyed(ObjectiveTracker pTracker, bool bBlockCollect = false )
	{
		// Pre-destroy has already decremented the count, so doing it again here would count the
		// tracker twice.
		if( !pTracker.WasPreDestroyCalled)
			m_aObjectiveRefCounts[(int)pTracker.m_Type]--;

		// SetupForPieceType passes true when it re-registers a tracker under a new type, so the
		// count drops without a collect.
		if (!bBlockCollect )
        {
            if (pTracker.m_CollectTime == ObjectiveTracker.CollectTime.OnDestroy)
                Collect(pTracker);
        }
    }

    //called when a board object should be destroyed without any of the normal destruction steps
    public void ManuallyCollectObjectiveTracker(ObjectiveTracker tracker)
    {
        if (tracker.m_CollectTime == ObjectiveTracker.CollectTime.ManualCollect)
        {
            ManuallyCollect(tracker);
        }
    }

    public Objective GetActiveObjectiveByIndex(int nIndex)
    {
        // Indexes at or past Count return null instead of throwing.
        if (nIndex < m_pActiveObjectives.Count)
        {
            return m_pActiveObjectives[nIndex];
        }
        else
        {
            return null;
        }
    }

    public Objective GetActiveObjectiveByType(Objective.Types type)
    {
        for (var i = 0; i < m_pActiveObjectives.Count; i++)
        {
            // Returns the first match in list order; a second active objective of the same type is
            // never returned.
            if (m_pActiveObjectives[i].ObjectiveType == type)
            {
                return m_pActiveObjectives[i];
            }
        }
        return null;
    }

    public bool ExternalRespawner_ShouldRespawnPieceSetID(string sPieceSetID, int nOnBoardLimit)
    {
        for (var i = 0; i < m_pActiveObjectives.Count; i++)
        {
            if (m_pActiveObjectives[i].ShouldRespawnPieceSetID(sPieceSetID, nOnBoardLimit))
            {
                return true;
            }
        }

        return false;
    }

    public bool IsValidRespawnBoardSpot(BoardSpot pBoardSpot, string sPieceSetID)
    {
        bool bExcluded = false;
        for (var i = 0; i < m_pActiveObjectives.Count; i++)
        {
            // Any objective that accepts the spot decides at once. Otherwise the spot is rejected
            // only if some objective set bExcluded; with no rule at all, it is allowed.
            if (m_pActiveObjectives[i].IsValidRespawnBoardSpot(pBoardSpot, sPieceSetID, ref bExcluded))
                return true;
        }

        //there could have been no rule set for this board spot, so allow
        if (bExcluded)
            return false;

        return true;
    }

    public HashSet<Objective.Types> GetActiveMatchingPieceObjectiveTypeSet()
    {
        var pReturn = new HashSet<Objective.Types>();
        var nCount = NumActiveObjectives;
        for (var i = 0; i < nCount; i++)
        {
            var pObjective = GetActiveObjectiveByIndex(i);
            // Only the matching-piece, Climber and Clock types are collected here, and the set
            // merges duplicates.
            switch (pObjective.ObjectiveType)
            {
                case Objective.Types.Climber:
                case Objective.Types.MatchingTypeP1:
                case Objective.Types.MatchingTypeP2:
                case Objective.Types.MatchingTypeP3:
                case Objective.Types.MatchingTypeP4:
                case Objective.Types.MatchingTypeP5:
                case Objective.Types.MatchingTypeP6:
                case Objective.Types.Clock:
                    {
                        pReturn.Add(pObjective.ObjectiveType);
                        break;
                    }
            }
        }
        return pReturn;
    }

    public void CalcTotalObjectiveCounts(ref int nTotal, ref int nRemaining)
	{
		// Both outputs are zeroed first because the tree adds to them instead of assigning.
		nTotal = 0;
		nRemaining = 0;

		m_pObjectiveTree.AddObjectiveCounts(ref nTotal, ref nRemaining);
	}

    public bool AreIndividualObjectivesClose(int count)
    {
        return m_pObjectiveTree.IsIndividualObjectiveClose(count);
    }

    public List<Objective> CalcAllLeafObjectives()
    {
        var pResult = new List<Objective>();

        m_pObjectiveTree.PopulateLeafObjectives(ref pResult);

        return pResult;
    }

    public bool WillCompleteActiveObjectivesAfterPending()
    {
        // Returns true for an empty list.
        for (var i = 0; i < m_pActiveObjectives.Count; i++)
        {
            if (m_pActiveObjectives[i].IsCompleteAfterPending == false)
                return false;
        }
        return true;
    }

    public void AttachNextMoveOperation(PuzzleNextMoveOperation pNextMoveOperation)
    {
        pNextMoveOperation.m_pDelegatePerform += PerformNextMoveOperation;
    }

    private void PerformNextMoveOperation(PuzzleNextMoveOperation pNextMoveOperation)
    {
        // Holds apply only on the final set, when the activated total equals the tree's total. For
        // example, with 5 total and 5 activated, and every active objective complete after its
        // pending collects, each objective may hold the next move operation.
        if (NumTotalObjectives == m_nNumActivatedObjectives)
        {
            if (WillCompleteActiveObjectivesAfterPending())
            {
                for (var i = 0; i < m_pActiveObjectives.Count; i++)
                {
                    m_pActiveObjectives[i].HavePendingHoldNextMoveOperation(pNextMoveOperation);
                }
            }
        }
    }

    private void OnPuzzleProgressEvent(PuzzleProgressEvent e)
    {
        CollectScore(e.scoreChange);
    }

    private enum States
    {
        Uninitialized,
        Initialized,
        Complete,
    };
}
