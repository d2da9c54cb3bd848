// Stand-in for the ad service (zAdManager, BannerAdLocation): shows no ads; it records each request in Requests.
using System.Collections.Generic;

public enum BannerAdLocation
{
	GAME_PAUSED_DIALOG,
}

public class zAdManager
{
	public static zAdManager instance = new zAdManager();

	/// <summary>"show LOCATION" or "hide", in the order asked.</summary>
	public List<string> Requests = new List<string>();

	public void ShowBannerAd(BannerAdLocation eLocation)
	{
		Requests.Add("show " + eLocation);
	}

	public void HideBannerAd()
	{
		Requests.Add("hide");
	}
}
