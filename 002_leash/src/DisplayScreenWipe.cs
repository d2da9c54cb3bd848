/// <summary>
/// Event that requests the in-game screen wipe be enabled
/// </summary>
public class DisplayScreenWipe : ZGameEvent
{
    /// <summary>
    /// Called when the wipe is ready for loading to proceed.
    /// </summary>
    public UIScreenWipe.readyToLoadCallback     m_Callback;
    public bool                                 m_AutoDismiss;

	public DisplayScreenWipe( UIScreenWipe.readyToLoadCallback callback, bool bAutoDismiss ) 
    {
		m_Callback = callback;
        m_AutoDismiss = bAutoDismiss;
	}
} 
