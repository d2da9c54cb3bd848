/// <summary>
/// Event that is thrown whenever State changes between Modal and NonModal 
/// </summary>
public class ModalDialogEvent : ZGameEvent
{
    /// <summary>
    /// True when entering modal state, false when leaving it.
    /// </summary>
    public bool modalEnabled { get; private set; }

	public ModalDialogEvent( bool bModalEnabled ) 
    {
        modalEnabled = bModalEnabled;
	}
}
