/*
 * Reports each child cross-promo ad as shown once, on Awake. On every enable it shows the coin
 * incentive object only when incentivization is due for m_AppIdentifier, and records that it was
 * shown.
 */
using UnityEngine;

public class UICrossPromotionAppPopup : MonoBehaviour
{
	public string m_AppIdentifier;
	public GameObject m_CoinIncentive;

  void Awake()
  {
    UICrossPromoAd[] ads = GetComponentsInChildren<UICrossPromoAd>();
    if (ads != null)
    {
      foreach (UICrossPromoAd ad in ads)
      {
        CrossPromotionApps.instance.OnCrossPromotionPopupShown(ad.m_AppName, ad.m_CampaignName);
      }
    }
	}

	void OnEnable()
	{
		bool bShouldShow = CrossPromotionApps.instance.ShouldShowAppIncentivization(m_AppIdentifier);
		// A missing incentive object counts as not shown, so nothing is recorded for it.
		bool bShouldSetActive = (bShouldShow && m_CoinIncentive != null);
		UIGlobal.setActiveSafe(m_CoinIncentive, bShouldSetActive);

		if (bShouldSetActive)
		{
			CrossPromotionApps.instance.OnShownIncentiveForApp(m_AppIdentifier);
		}
	}
}
