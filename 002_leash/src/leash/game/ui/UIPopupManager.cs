using System.Collections.Generic;
using UnityEngine;

namespace leash.game.ui
{
	/// <summary>
	/// A plain stack of open popups: the last one opened is on top.
	/// </summary>
	public class UIPopupManager
	{
		Stack<GameObject> m_oPopups = new Stack<GameObject>();

		/// <summary>
		/// Shows the popup and puts it on top.
		/// </summary>
		public void OpenPopup(GameObject oPopup)
		{
			oPopup.SetActive(true);
			m_oPopups.Push(oPopup);
		}

		/// <summary>
		/// Takes the top popup off the stack and hides it, whatever it is. Does nothing when no popup
		/// is open.
		/// </summary>
		public void ForceCloseTopPopup()
		{
			if (m_oPopups.Count == 0)
				return;
			GameObject oPopup = m_oPopups.Pop();
			if (oPopup != null)
				oPopup.SetActive(false);
		}
	}
}
