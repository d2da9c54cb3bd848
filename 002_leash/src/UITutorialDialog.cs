/// <summary>
/// The dialog shown for DisplayDialogEvent; only its callback type is needed here.
/// </summary>
public class UITutorialDialog
{
	/// <summary>
	/// Called when the last message of the dialog is done.
	/// </summary>
	public delegate void DialogDoneCallback();
}
