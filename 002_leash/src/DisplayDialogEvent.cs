/// <summary>
/// event that tells to display text message with icon and button bar
/// </summary>
public class DisplayDialogEvent : ZGameEvent
{
    /// <summary>
    /// Messages in display order; initialised here so both constructors can append to it.
    /// </summary>
    public System.Collections.Generic.List<string>  m_Msg = new System.Collections.Generic.List<string>();
    public float                                    m_AutoScrollTime;
    public UnityEngine.Transform                    m_DialogTransform;
    public UITutorialDialog.DialogDoneCallback      m_Callback;

	public DisplayDialogEvent( string sMsg, float fAutoScrollTime, UnityEngine.Transform dialogTransform, UITutorialDialog.DialogDoneCallback callback )
	{
        // The single-message form yields a one-element list, so consumers can treat both
        // constructors alike.
        m_Msg.Add(sMsg);
        m_AutoScrollTime = fAutoScrollTime;
        m_DialogTransform = dialogTransform;
        m_Callback = callback;
	}

    public DisplayDialogEvent( string[] sMsgs, float fAutoScrollTime, UnityEngine.Transform dialogTransform, UITutorialDialog.DialogDoneCallback callback )
    {
        // Copies each entry in array order; a null array throws here, and an empty one leaves the
        // list empty.
        foreach( string msg in sMsgs ) {
            m_Msg.Add(msg);
        }
        
        m_AutoScrollTime = fAutoScrollTime;
        m_DialogTransform = dialogTransform;
        m_Callback = callback;
    }
}
