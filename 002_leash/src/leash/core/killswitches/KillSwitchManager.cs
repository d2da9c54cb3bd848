using System.Collections.Generic;

namespace leash.core.killswitches
{
	/// <summary>
	/// Holds the kill switches currently present; a present switch turns its feature off. None is
	/// present until set.
	/// </summary>
	public class KillSwitchManager
	{
		HashSet<KillSwitch> m_oPresent = new HashSet<KillSwitch>();

		public bool IsKillSwitchPresent(KillSwitch eSwitch)
		{
			return m_oPresent.Contains(eSwitch);
		}

		public void SetKillSwitchPresent(KillSwitch eSwitch, bool bPresent)
		{
			if (bPresent)
				m_oPresent.Add(eSwitch);
			else
				m_oPresent.Remove(eSwitch);
		}
	}
}
