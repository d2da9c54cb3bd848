/// <summary>
/// Carries a button and its click command.
/// </summary>
public class UIMessageEvent : ZGameEvent
{
	public UIMessageEvent(UIButtonZ button)
	{
		buttonZ = button;
		command = button.m_ClickCommand;
	}

	public UIButtonZ buttonZ { get; private set; }
	public string command { get; private set; }
}
