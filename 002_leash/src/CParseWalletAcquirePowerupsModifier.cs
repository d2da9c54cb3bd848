using System.Collections.Generic;

using Parse;

/// <summary>
/// For acquiring boosters, puts them into the player inventory, updates their counts, and decrements the wallet accordingly 
///   for the cost of the item based on the amount acquired
/// </summary>
public class CParseWalletAcquirePowerupsModifier : CParseWalletModifierSpend
{
  private int m_nAddQuantity;

  private List<PowerupInventoryEvent.Inventory> m_oPowerUps;

  #region Constructors

  public CParseWalletAcquirePowerupsModifier(int nAddQuantity, PowerupInventoryEvent.Inventory oInventory)
    : base(0)
  {
    m_nAddQuantity = nAddQuantity;
    m_oPowerUps = new List<PowerupInventoryEvent.Inventory> { oInventory };
  }
  /// <summary>
  /// The list is kept as given, not copied, so later changes by the caller affect what is bought or
  /// reverted.
  /// </summary>
  public CParseWalletAcquirePowerupsModifier(int nAddQuantity, List<PowerupInventoryEvent.Inventory> oInventList)
    : base(0)
  {
    m_nAddQuantity = nAddQuantity;
    m_oPowerUps = oInventList;
  }

  #endregion

  #region Internal Utilities

  private void FlushInventory() 
  {
    if (Game.Get != null && Game.Get.powerupInventory != null)
    {
      Game.Get.powerupInventory.Flush();
    }
  }

  #endregion

  #region CParseWalletModifier Implementation
    
  /// <summary>
  /// Every inventory entry is pre-bought with the same quantity and the same total cents, then the
  /// inventory is flushed once.
  /// </summary>
  protected override void ModifyInternal(ZParseUser oPUD) 
  {
    foreach (PowerupInventoryEvent.Inventory Inventory in m_oPowerUps)
    {
      Inventory.PreBuy(m_nAddQuantity, m_nTotalPurchaseCents);
    }

    FlushInventory();
  }

  /// <summary>
  /// Undoes ModifyInternal with the same quantity and cents, so both values must be unchanged
  /// between the two calls.
  /// </summary>
  protected override void RevertInternal(ZParseUser oPUD) 
  {
    foreach (PowerupInventoryEvent.Inventory Inventory in m_oPowerUps)
    {
      Inventory.CancelBuy(m_nAddQuantity, m_nTotalPurchaseCents);
    }

    FlushInventory();
  }

  #endregion
}
