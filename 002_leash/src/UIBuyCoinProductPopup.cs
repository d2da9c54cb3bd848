/*
 * Base for popups that buy one coin product. A "confirmbuycoinproduct" UI message starts a
 * purchase of m_CoinProductID, passing any wallet modifier the subclass supplies. On a finished
 * result, the product and charged cents go to the subclass's awardPurchase. The popup then closes
 * itself through a cancel-button message if m_CloseOnSuccessfullPurchase is set.
 */
using System.Collections;
using UnityEngine;

using Parse;

public abstract class UIBuyCoinProductPopup : MonoBehaviour
{
  // data supplied via prefab
  public UIButtonZ m_CancelButton;
  public string m_CoinProductID;
  public bool m_CloseOnSuccessfullPurchase = true;

  #region Unity Callbacks
  private ZEventBank m_EventBank;

  void OnEnable()
  {
    m_EventBank = new ZEventBank(ZEventBank.Listener<UIMessageEvent>(OnUIMessageEvent));
  }

  void OnDisable()
  {
    m_EventBank.RemoveAll();
  }

  void OnUIMessageEvent(UIMessageEvent e)
  {
    if (e.command == "confirmbuycoinproduct")
    {
      StartCoroutine(PurchaseCoinsCR(m_CoinProductID));
    }
  }
  #endregion

  private IEnumerator PurchaseCoinsCR(string sID)
  {
    CPurchaseResult oPurchaseResult = new CPurchaseResult();

    var product = CoinPurchaseProducts.instance.getProduct(m_CoinProductID);

    // Waits for the whole purchase coroutine, which fills in oPurchaseResult; the result is read
    // only afterwards.
    yield return StartCoroutine(CoinPurchaseProducts.instance.tryPurchaseProductCR(sID, oPurchaseResult, getPurchaseWalletModifier(product)));
    if (oPurchaseResult.m_oPurchaseResult == CStoreResult.FINISHED)
    {
      awardPurchase(product, oPurchaseResult.m_nTotalPurchaseCents);
      if (m_CloseOnSuccessfullPurchase)
      {
        ZEventSystem.Raise(new UIMessageEvent(m_CancelButton));
      }
    }
  }

  protected abstract void awardPurchase(CoinPurchaseProduct product, int nTotalPurchaseCents);

  #region Unity Callbacks
  protected virtual void onStart()
  {
  }

  void Start()
  {
    onStart();
  }
  #endregion

  /// <summary>
  /// The default null passes no wallet modifier; subclasses override this to supply one.
  /// </summary>
  protected virtual CParseWalletModifierSpend getPurchaseWalletModifier(CoinPurchaseProduct product)
  {
    return null;
  }
}
