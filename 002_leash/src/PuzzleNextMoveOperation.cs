/// <summary>
/// The step between a finished move and the next one. Perform calls m_pDelegatePerform, whose
/// handlers may add holds; the operation is done once it has performed and no hold is left.
/// </summary>
public class PuzzleNextMoveOperation
{
	public delegate void OperationDelegate(PuzzleNextMoveOperation pOperation);

	public OperationDelegate m_pDelegatePerform;

	private int m_nHolds;
	private bool m_bPerformed;

	public bool isDone { get { return m_bPerformed && m_nHolds == 0; } }

	public void Perform()
	{
		m_bPerformed = true;
		if (m_pDelegatePerform != null)
			m_pDelegatePerform(this);
	}

	/// <summary>
	/// Each AddHold must be paired with one RemoveHold.
	/// </summary>
	public void AddHold()
	{
		m_nHolds++;
	}

	public void RemoveHold()
	{
		m_nHolds--;
	}
}
