/// <summary>
/// One queued save operation. Run starts it; the subclass does its work in Process and ends it with
/// Finish, giving whether it succeeded. The queue moves on once IsFinished is true.
/// </summary>
public abstract class CSyncOperation
{
	private bool m_bFinished;
	private bool m_bSucceeded;

	public bool IsFinished
	{
		get { return m_bFinished; }
	}

	public bool Succeeded
	{
		get { return m_bSucceeded; }
	}

	public void Run()
	{
		m_bFinished = false;
		m_bSucceeded = false;
		Process();
	}

	protected abstract void Process();

	protected void Finish(bool bSucceeded)
	{
		m_bSucceeded = bSucceeded;
		m_bFinished = true;
	}
}
