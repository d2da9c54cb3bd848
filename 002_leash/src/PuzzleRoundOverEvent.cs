using UnityEngine;

/// <summary>
/// Carries no data; raised when the round ends.
/// </summary>
public class PuzzleRoundOverEvent : ZGameEvent
{
}
