/*
 * Switches between a debug menu and an allowance display depending on whether IAPManager reports
 * debug allowance. It refreshes at Start and on each DebugAllowanceChanged event. Double-tapping
 * the allowance raises the debug menu button's UI message.
 */
using UnityEngine;

public class DebugAllowanceChanged : ZGameEvent
{

}

public class UIDebugAllowance : MonoBehaviour
{

  public GameObject m_DebugMenu;
  public GameObject m_Allowance;

  UIButtonZ m_DebugMenuButton;

  void OnEnable()
  {
    ZEventSystem.AddListener<DebugAllowanceChanged>(OnDebugAllowanceChanged);
  }

  void OnDisable()
  {
    ZEventSystem.RemoveListener<DebugAllowanceChanged>(OnDebugAllowanceChanged);
  }

  // Use this for initialization
  void Start()
  {
    // Fetched before updateButtons may deactivate the menu, because GetComponentInChildren skips
    // inactive objects by default.
    m_DebugMenuButton = m_DebugMenu.GetComponentInChildren<UIButtonZ>();
    updateButtons();
  }

  void updateButtons()
  {
    bool isDebugAllowance = IAPManager.instance.isDebugAllowance();

    UIGlobal.setActiveSafe(m_DebugMenu, !isDebugAllowance);
    UIGlobal.setActiveSafe(m_Allowance, isDebugAllowance);
  }

  private void OnDebugAllowanceChanged(DebugAllowanceChanged e)
  {
    updateButtons();
  }

  public void onAllowanceDoubleTapped()
  {
    ZEventSystem.Raise(new UIMessageEvent(m_DebugMenuButton));
  }
}
