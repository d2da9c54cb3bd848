// Stand-in for the cross-promotion ad service (CrossPromotionApps): launches nothing; its settings say which apps are enabled and incentivized, and it records what it was told.
using System.Collections.Generic;

public class CrossPromotionApps
{
	public static CrossPromotionApps instance = new CrossPromotionApps();

	// settings
	public HashSet<string> EnabledApps = new HashSet<string>();
	public HashSet<string> IncentivizedApps = new HashSet<string>();

	// records, as "app/campaign" (incentives: the app)
	public List<string> Launched = new List<string>();
	public List<string> Closed = new List<string>();
	public List<string> PopupsShown = new List<string>();
	public List<string> IncentivesShown = new List<string>();

	public bool IsCrossPromotionEnabled(string sApp)
	{
		return EnabledApps.Contains(sApp);
	}

	public bool ShouldShowAppIncentivization(string sApp)
	{
		return IncentivizedApps.Contains(sApp);
	}

	public void LaunchCrossPromotionApp(string sApp, string sCampaign)
	{
		Launched.Add(sApp + "/" + sCampaign);
	}

	public void CloseCrossPromotionApp(string sApp, string sCampaign)
	{
		Closed.Add(sApp + "/" + sCampaign);
	}

	public void OnCrossPromotionPopupShown(string sApp, string sCampaign)
	{
		PopupsShown.Add(sApp + "/" + sCampaign);
	}

	public void OnShownIncentiveForApp(string sApp)
	{
		IncentivesShown.Add(sApp);
	}
}
