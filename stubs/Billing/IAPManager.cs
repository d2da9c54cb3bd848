// Stand-in for the billing service's IAPManager: no store is reached; the debug allowance is off unless a test sets m_bDebugAllowance.
public class IAPManager
{
	public static IAPManager instance = new IAPManager();

	public bool m_bDebugAllowance;

	public bool isDebugAllowance()
	{
		return m_bDebugAllowance;
	}
}
