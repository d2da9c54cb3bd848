using UnityEngine;
using leash.core.logging;

namespace leash.core.behaviour
{
	/// <summary>
	/// A MonoBehaviour with its own log, named by the subclass's constructor.
	/// </summary>
	public abstract class BaseBehaviour : MonoBehaviour
	{
		protected BaseBehaviour(LogGroups eGroup, string sName)
		{
			Log = new LogEmitter(eGroup, sName);
		}

		protected LogEmitter Log { get; private set; }
	}
}
