// Stand-in for the billing service (CoinPurchaseProducts): kept in 002_leash, not stubs/, because its API takes the project's CParseWalletModifierSpend. No store is reached: a purchase waits until a test's own call to EndPurchases ends it.
using System.Collections;
using System.Collections.Generic;

public class CoinPurchaseProducts
{
	public static CoinPurchaseProducts instance = new CoinPurchaseProducts();

	private Dictionary<string, CoinPurchaseProduct> m_Products = new Dictionary<string, CoinPurchaseProduct>();

	private int m_nEndCalls;
	private CStoreResult m_eResult;
	private int m_nTotalPurchaseCents;

	public CoinPurchaseProduct getProduct(string sID)
	{
		CoinPurchaseProduct product;
		if (!m_Products.TryGetValue(sID, out product))
		{
			product = new CoinPurchaseProduct(sID);
			m_Products[sID] = product;
		}
		return product;
	}

	/// <summary>
	/// Applies the wallet modifier, if any, waits, a frame at a time, for the next EndPurchases call,
	/// then writes its answer into oResult and hands it to the modifier.
	/// </summary>
	public IEnumerator tryPurchaseProductCR(string sID, CPurchaseResult oResult, CParseWalletModifierSpend oModifier)
	{
		if (oModifier != null)
		{
			oModifier.Modify(null);
		}
		int nEndCalls = m_nEndCalls;
		while (m_nEndCalls == nEndCalls)
		{
			yield return null;
		}

		oResult.m_oPurchaseResult = m_eResult;
		oResult.m_nTotalPurchaseCents = m_nTotalPurchaseCents;
		if (oModifier != null)
		{
			oModifier.OnPurchaseResult(null, oResult);
		}
	}

	/// <summary>
	/// Ends every purchase waiting now with this result and total.
	/// </summary>
	public void EndPurchases(CStoreResult eResult, int nTotalPurchaseCents)
	{
		m_eResult = eResult;
		m_nTotalPurchaseCents = nTotalPurchaseCents;
		++m_nEndCalls;
	}
}
