/// <summary>
/// Why a puzzle piece was destroyed.
/// </summary>
public static class PuzzlePieceDestroyed
{
	public enum types
	{
		normal,
		burned,
		replaced,
		climberExited,
	};
}
