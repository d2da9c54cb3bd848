// Stand-in for the Twitter plugin's entry point (TwitterSNS.Instance): one shared instance.
public class TwitterSNS
{
	static TwitterSNS ms_oInstance;

	public static TwitterSNS Instance()
	{
		if (ms_oInstance == null)
			ms_oInstance = new TwitterSNS();
		return ms_oInstance;
	}
}
