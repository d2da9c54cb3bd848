/*
 * Counts down a given number of completed puzzle moves, then raises an
 * ObjectiveRespawnPieceRequestEvent carrying itself. The constructor subscribes to move-complete
 * and round-over events. Both the countdown ending and the round ending remove those listeners, so
 * the request is raised at most once and never after the round is over.
 */
using leash.core.logging;

public class ObjectiveRespawnPieceRequestEvent : ZGameEvent
{
    public ObjectiveRespawnTracker m_RespawnTracker;
    public ObjectiveRespawnPieceRequestEvent(ObjectiveRespawnTracker respawnTracker)
    {
        m_RespawnTracker = respawnTracker;
    }
};

/// <summary>
/// exists as a time delay mechanism
/// </summary>
public class ObjectiveRespawnTracker
{
    private static LogEmitter s_LogEmitter = new LogEmitter(LogGroups.Game, "ObjectiveRespawnTracker");

    private int m_MovesToWait;
    private ZEventBank m_EventBank;

    public ObjectiveRespawnTracker(int movesToWait)
    {
        Log.Info("ObjectiveRespawnTracker", "Waiting for {0} moves to respawn objective.", movesToWait);
        m_MovesToWait = movesToWait;
        m_EventBank = new ZEventBank();
        m_EventBank.Add(
              ZEventBank.Listener<PuzzleMoveCompleteEvent>(OnPuzzleMoveComplete)
            , ZEventBank.Listener<PuzzleRoundOverEvent>(OnPuzzleRoundOver)
        );
    }

    private void Clear()
    {
        m_EventBank.RemoveAll();
    }

    private void OnPuzzleMoveComplete(PuzzleMoveCompleteEvent e)
    {
        // A starting count of 0 or less fires on the first move; 2 fires on the second move, going
        // 1 then 0.
        --m_MovesToWait;
        if (m_MovesToWait <= 0)
        {
            Clear();
            ZEventSystem.Raise(new ObjectiveRespawnPieceRequestEvent(this));
        }
    }

    private void OnPuzzleRoundOver(PuzzleRoundOverEvent e)
    {
        Clear();
    }

    private static LogEmitter Log
    {
        get { return s_LogEmitter; }
    }
}
