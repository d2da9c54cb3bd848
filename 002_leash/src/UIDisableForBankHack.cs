/*
 * Deactivates every listed object while the coin store is showing and reactivates them when it
 * hides, listening only while enabled.
 */
using UnityEngine; 
using System.Collections.Generic; 

public class UIDisableForBankHack : MonoBehaviour
{
  ZEventBank m_EventBank;

  void OnEnable()
  {
    m_EventBank = new ZEventBank( 
      ZEventBank.Listener<ShowCoinStoreEvent>(OnShowCoinStoreEvent),
      ZEventBank.Listener<HideCoinStoreEvent>(OnHideCoinStoreEvent) );  
  }

  void OnDisable()
  {
    m_EventBank.RemoveAll();
  }

  private void OnShowCoinStoreEvent(ShowCoinStoreEvent e)
  {
    enable( false ); 
  }

  private void OnHideCoinStoreEvent(HideCoinStoreEvent e) {
    enable( true ); 
  }

    public void enable( bool bEnable )
  {
    foreach( GameObject go in m_ObjectsToHide ) {
      // Null entries in the list are skipped.
      if( go != null ) go.SetActive( bEnable ); 
    }
  }

  public List<GameObject> m_ObjectsToHide = new List<GameObject>(); 
}
