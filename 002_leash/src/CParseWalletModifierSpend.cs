/// <summary>
/// A change to the player's wallet paid for by a purchase of m_nTotalPurchaseCents. Subclasses say
/// what the purchase gives in ModifyInternal and how to take it back in RevertInternal.
/// </summary>
public abstract class CParseWalletModifierSpend
{
	public int m_nTotalPurchaseCents;

	public CParseWalletModifierSpend(int nTotalPurchaseCents)
	{
		m_nTotalPurchaseCents = nTotalPurchaseCents;
	}

	/// <summary>
	/// Called by the store when a purchase starts: the modification is applied before the purchase is confirmed.
	/// </summary>
	public void Modify(ZParseUser oPUD)
	{
		ModifyInternal(oPUD);
	}

	/// <summary>
	/// Called by the store when a purchase ends: a FINISHED purchase keeps the modification, any
	/// other result reverts it.
	/// </summary>
	public void OnPurchaseResult(ZParseUser oPUD, CPurchaseResult oResult)
	{
		if (oResult.m_oPurchaseResult != CStoreResult.FINISHED)
		{
			RevertInternal(oPUD);
		}
	}

	protected abstract void ModifyInternal(ZParseUser oPUD);

	protected abstract void RevertInternal(ZParseUser oPUD);
}
