/*
 * Shows a banner ad while this object's popup is presented and hides it when that popup is
 * dismissed, listening only while enabled.
 */
using UnityEngine;

public class InGamePauseScreen : MonoBehaviour
{
	private ZEventBank m_EventBank;

	#region Unity Callbacks
	void OnEnable()
	{
		m_EventBank = new ZEventBank(
			ZEventBank.Listener<UIPopupAnimator.PresentEvent>(OnPopupAnimatorPresentEvent),
			ZEventBank.Listener<UIPopupAnimator.DismissEvent>(OnPopupAnimatorDismissEvent)
        );
	}

	void OnPopupAnimatorPresentEvent(UIPopupAnimator.PresentEvent e)
	{
		// Present and dismiss events arrive for every popup, so only those whose animator is on
		// this same object count.
		if (e.m_pPopupAnimator.gameObject == gameObject)
		{
			zAdManager.instance.ShowBannerAd(BannerAdLocation.GAME_PAUSED_DIALOG);
		}
	}

	void OnPopupAnimatorDismissEvent(UIPopupAnimator.DismissEvent e)
	{
		if (e.m_pPopupAnimator.gameObject == gameObject)
		{
			zAdManager.instance.HideBannerAd();
		}
	}

	void OnDisable()
	{
		m_EventBank.RemoveAll();
	}
	#endregion
}
