using System.Collections.Generic;

/// <summary>
/// The player's power-up inventory. It is also the event raised when the inventory changes, so
/// listeners get the whole inventory.
/// </summary>
public class PowerupInventoryEvent : ZGameEvent
{
	/// <summary>
	/// What a power-up is: whether it can be bought, and the gift type that brings it.
	/// </summary>
	public class Powerup
	{
		public bool m_Purchaseable;
		public zFriendFlixUser.GiftTypes m_GiftType;
	}

	/// <summary>
	/// How many of one power-up the player holds, and whether it is equipped for the next puzzle.
	/// </summary>
	public class Inventory
	{
		public Inventory(string sID, Powerup powerup, int nCount, bool bEquipped)
		{
			getID = sID;
			getPowerup = powerup;
			count = nCount;
			equipped = bEquipped;
		}

		public string getID { get; private set; }
		public Powerup getPowerup { get; private set; }
		public int count { get; private set; }
		public bool equipped { get; set; }

		/// <summary>
		/// Adds the bought power-ups before the purchase is confirmed.
		/// </summary>
		public void PreBuy(int nQuantity, int nCents)
		{
			count += nQuantity;
		}

		/// <summary>
		/// Takes back a PreBuy of the same quantity and cents.
		/// </summary>
		public void CancelBuy(int nQuantity, int nCents)
		{
			count -= nQuantity;
		}
	}

	private List<Inventory> m_Inventory;

	public PowerupInventoryEvent(params Inventory[] inventory)
	{
		m_Inventory = new List<Inventory>(inventory);
	}

	/// <summary>
	/// Every entry when bAll, else only the equipped ones, in inventory order.
	/// </summary>
	public List<Inventory> getInvList(bool bAll)
	{
		return bAll ? new List<Inventory>(m_Inventory) : m_Inventory.FindAll(inv => inv.equipped);
	}

	/// <summary>
	/// Tells listeners that the inventory changed.
	/// </summary>
	public void Flush()
	{
		ZEventSystem.Raise(this);
	}
}
