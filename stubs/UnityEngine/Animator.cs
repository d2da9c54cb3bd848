// Stand-in for the Unity engine API (UnityEngine.Animator): parameters only, no animation is played.
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Holds the bool and trigger parameters the game sets; GetBool reads either back. No state machine
	/// consumes triggers, so a trigger stays set.
	/// </summary>
	public class Animator : Behaviour
	{
		private readonly Dictionary<string, bool> m_Bools = new Dictionary<string, bool>();

		public void SetBool(string name, bool value)
		{
			m_Bools[name] = value;
		}

		public bool GetBool(string name)
		{
			bool value;
			return m_Bools.TryGetValue(name, out value) && value;
		}

		public void SetTrigger(string name)
		{
			m_Bools[name] = true;
		}
	}
}
