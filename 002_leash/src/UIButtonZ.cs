using UnityEngine;

/// <summary>
/// A button that sends its click command to the game as a UIMessageEvent.
/// </summary>
public class UIButtonZ : MonoBehaviour
{
	public string m_ClickCommand;

	void OnClick()
	{
		ZEventSystem.Raise(new UIMessageEvent(this));
	}
}
