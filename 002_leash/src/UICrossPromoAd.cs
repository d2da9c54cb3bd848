/*
 * Handles cross-promotion button commands by launching or closing the app named in m_AppName and
 * m_CampaignName. Every instance acts on the map launch command. Instances with m_MapButton set
 * ignore the plain launch and cancel commands.
 */
using UnityEngine;

public class UICrossPromoAd : MonoBehaviour
{
  public string m_AppName;
  public string m_CampaignName;
  public bool m_MapButton = false;

  private ZEventBank m_EventBank;

  private void OnEnable()
  {
    m_EventBank = new ZEventBank(
      ZEventBank.Listener<UIMessageEvent>(OnUIMessageEvent)
    );
  }

  private void OnDisable()
  {
    m_EventBank.RemoveAll();
  }

  private void OnUIMessageEvent(UIMessageEvent oEvent)
  {
    // Every enabled instance receives every UI message, so each instance that matches the command
    // acts on the same click.
    switch (oEvent.buttonZ.m_ClickCommand)
    {
      case "launch cross promotion app from map":
        CrossPromotionApps.instance.LaunchCrossPromotionApp(m_AppName, m_CampaignName);
        break;
      case "launch cross promotion app":
        if (!m_MapButton)
        {
          CrossPromotionApps.instance.LaunchCrossPromotionApp(m_AppName, m_CampaignName);
        }
        break;
      case "cancel cross promotion app popup":
        if (!m_MapButton)
        {
          CrossPromotionApps.instance.CloseCrossPromotionApp(m_AppName, m_CampaignName);
        }
        break;
    }
  }
}
