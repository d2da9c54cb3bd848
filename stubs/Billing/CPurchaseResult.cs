// Stand-in for the billing service's purchase result (CPurchaseResult, CStoreResult): what a purchase ended with.
public enum CStoreResult
{
	FAILED,
	FINISHED,
}

public class CPurchaseResult
{
	public CStoreResult m_oPurchaseResult = CStoreResult.FAILED;
	public int m_nTotalPurchaseCents;
}
