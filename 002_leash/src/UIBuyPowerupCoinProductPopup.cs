using System.Collections.Generic;

/// <summary>
/// A coin-product popup that brings power-ups: each power-up named in m_PowerupIDs gets m_Quantity more.
/// </summary>
public class UIBuyPowerupCoinProductPopup : UIBuyCoinProductPopup
{
  // data supplied via prefab
  public int m_Quantity;
  public List<string> m_PowerupIDs = new List<string>();

  private List<PowerupInventoryEvent.Inventory> getPowerups()
  {
    return Game.Get.powerupInventory.getInvList(true).FindAll(inv => m_PowerupIDs.Contains(inv.getID));
  }

  protected override CParseWalletModifierSpend getPurchaseWalletModifier(CoinPurchaseProduct product)
  {
    return new CParseWalletAcquirePowerupsModifier(m_Quantity, getPowerups());
  }

  /// <summary>
  /// Shows what arrived: the displays of each bought power-up's gift type add the quantity.
  /// </summary>
  protected override void awardPurchase(CoinPurchaseProduct product, int nTotalPurchaseCents)
  {
    foreach (PowerupInventoryEvent.Inventory inv in getPowerups())
    {
      ZEventSystem.Raise(new IncrementDisplayEvent(inv.getPowerup.m_GiftType, m_Quantity));
    }
  }
}
