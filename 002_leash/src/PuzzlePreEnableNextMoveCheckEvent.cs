/*
 * Counts pending checks: each Start needs a matching Finish before isDone holds, and Start also
 * sets cbBuild.
 */
using UnityEngine;

public class PuzzlePreEnableNextMoveCheckEvent : ZGameEvent
{
	int		m_nActive;



	public void Start()
	{
		cbBuild	= true;
		m_nActive++;
	}

	public void Finish()
	{
		m_nActive--;
	}

	public bool isDone		{ get { return m_nActive == 0; } }

	public bool cbBuild		{ get; private set; }

	public void RequestBuild() {
		cbBuild = true;
	}
}
