using UnityEngine;

/// <summary>
/// Component on a board piece that registers it with the ObjectiveManager and reports its
/// destruction.
/// </summary>
public class ObjectiveTracker : MonoBehaviour
{
    public bool WasPreDestroyCalled { get; private set; }
    public bool BlockCollect { get; private set; }

    public enum CollectTime
    {
        OnDestroy = 0, 			//default, collect on a normal destroy (not burned or replaced)
        OnCreate,				//collect on create
        OnPreDestroy, 			//collect on a pre destroy (piece is actually destroyed)
        ManualCollect
    };

    public Objective.Types m_Type = Objective.Types.None;
	public CollectTime m_CollectTime = CollectTime.OnDestroy;
    public bool m_AssignMatchingTypeOnPieceTypeSetup;
    public PuzzleNextMoveOperation m_pHoldNextMoveOperation;

	private bool m_bRegisteredWithManager;

	// Use this for initialization
	private void Awake()
	{
		BlockCollect = false;
		// Trackers whose type comes from the piece type register later, in SetupForPieceType.
		if( ObjectiveManager.HasObjectives && m_AssignMatchingTypeOnPieceTypeSetup == false )
		{
			m_bRegisteredWithManager = true;
			ObjectiveManager.get.ObjectiveTrackerCreated(this);

            //when spawning a Climber that will walk down from the top of the board, we might want that Objective to be 
            //counted as Spawned already so that when it climbs off we do not give the bonus moves. However, MULTIPLAYER
            //precludes us from doing this within the spawn step in piece respawner, where the Climber's type isn't set yet.
		}
	}

    /// <summary>
    /// Only the first call counts. Burned, replaced and climber-exited pieces still leave the ref
    /// count but are never collected.
    /// </summary>
    public void PreDestroy(PuzzlePieceDestroyed.types eDestroyReason = PuzzlePieceDestroyed.types.normal, PuzzlePiece puzzlePiece = null)
    {
        if (ObjectiveManager.HasObjectives)
        {
            if (WasPreDestroyCalled == false)
            {
                switch (eDestroyReason)
                {
                    case PuzzlePieceDestroyed.types.burned:
                    case PuzzlePieceDestroyed.types.replaced:
                    case PuzzlePieceDestroyed.types.climberExited:
                        {
                            BlockCollect = true;
                            break;
                        }
                }

                WasPreDestroyCalled = true;
                ObjectiveManager.get.ObjectiveTrackerPreDestroyed(this, puzzlePiece);
            }
        }
    }

	private void OnDestroy()
	{
		if (ObjectiveManager.HasObjectives)
        {
            ObjectiveManager.get.ObjectiveTrackerDestroyed(this, false);
        }
        // Runs even without objectives, so a held move operation is always released.
        TryReleaseHoldNextMoveOperation();
    }

    private void TryReleaseHoldNextMoveOperation()
    {
        if (m_pHoldNextMoveOperation != null)
        {
            m_pHoldNextMoveOperation.RemoveHold();
            m_pHoldNextMoveOperation = null;
        }
    }

    public void HoldNextMoveOperation(PuzzleNextMoveOperation pHoldNextMoveOperation)
    {
        // Keeps only one hold, so AddHold and RemoveHold stay balanced.
        if (m_pHoldNextMoveOperation != null)
            return;

        m_pHoldNextMoveOperation = pHoldNextMoveOperation;
        m_pHoldNextMoveOperation.AddHold();
    }

    public void SetupForPieceType(PuzzlePiece.eMatchingPieceType eType)
	{
		if (m_AssignMatchingTypeOnPieceTypeSetup == false)
			return;

		//if we're already registered with the manager we need to deregister since the objective type could change
		if (m_bRegisteredWithManager)
		{
			var blockCollect = true;	//don't want to call my collect function when destryed
			// Removes the old type's count without collecting it, before the type changes.
			ObjectiveManager.get.ObjectiveTrackerDestroyed(this, blockCollect);
		}

		// Relies on the MatchingType enum values being consecutive, starting at MatchingTypeFirst
		// in eMatchingPieceType order.
		m_Type = Objective.Types.MatchingTypeFirst + (int)eType;
		m_bRegisteredWithManager = true;
		ObjectiveManager.get.ObjectiveTrackerCreated(this);
	}
    
    public void ManuallyCollect()
    {
        if (ObjectiveManager.HasObjectives && !BlockCollect)
        {
            ObjectiveManager.get.ManuallyCollectObjectiveTracker(this);
        }
    }
}
