/// <summary>
/// Event that requests a general wait dialog to be displayed
/// </summary>
public class ShowBusyDialogEvent : ZGameEvent
{
    /// <summary>
    /// Hardware wait dialog and tint both default to shown when omitted.
    /// </summary>
    public bool m_bShow;
    public bool m_bShowHardwareWaitDialog;
    public bool m_bShowTint;
	public ShowBusyDialogEvent( bool bShow, bool ShowHardwareWaitDialog = true ,  bool bShowTint = true)
    {
        m_bShow = bShow;
	    m_bShowHardwareWaitDialog = ShowHardwareWaitDialog;    
        m_bShowTint = bShowTint;
	}
}
