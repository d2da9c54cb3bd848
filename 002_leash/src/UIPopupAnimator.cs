using UnityEngine;

/// <summary>
/// Presents and dismisses a popup, broadcasting each with an event that names this animator, so
/// listeners can tell their own popup from the others.
/// </summary>
public class UIPopupAnimator : MonoBehaviour
{
	public class PresentEvent : ZGameEvent
	{
		public UIPopupAnimator m_pPopupAnimator;

		public PresentEvent(UIPopupAnimator pPopupAnimator)
		{
			m_pPopupAnimator = pPopupAnimator;
		}
	}

	public class DismissEvent : ZGameEvent
	{
		public UIPopupAnimator m_pPopupAnimator;

		public DismissEvent(UIPopupAnimator pPopupAnimator)
		{
			m_pPopupAnimator = pPopupAnimator;
		}
	}

	/// <summary>
	/// Shows the popup, then raises PresentEvent, so the popup's own listeners already hear it.
	/// </summary>
	public void Present()
	{
		gameObject.SetActive(true);
		ZEventSystem.Raise(new PresentEvent(this));
	}

	/// <summary>
	/// Raises DismissEvent while the popup is still shown, then hides it.
	/// </summary>
	public void Dismiss()
	{
		ZEventSystem.Raise(new DismissEvent(this));
		gameObject.SetActive(false);
	}
}
