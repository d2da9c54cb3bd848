// Stand-in for the billing service's coin product (CoinPurchaseProduct): a product known by its ID.
public class CoinPurchaseProduct
{
	public string m_ID;

	public CoinPurchaseProduct(string sID)
	{
		m_ID = sID;
	}
}
