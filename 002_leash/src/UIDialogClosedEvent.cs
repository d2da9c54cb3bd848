/// <summary>
/// Raised when a dialog is closed; it carries no data.
/// </summary>
public class UIDialogClosedEvent : ZGameEvent
{ }
