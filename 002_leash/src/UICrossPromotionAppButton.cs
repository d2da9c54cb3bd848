using UnityEngine;

using Parse;

public class UICrossPromotionAppButton : MonoBehaviour
{
	public class ShowEvent : ZGameEvent
	{
		public ShowEvent() : base() {}
	}

	public class HideEvent : ZGameEvent
	{
		public HideEvent() : base() {}
	}
	
	public string m_AppIdentifier;

	void Start()
	{
		// Hidden when the cross-promotion service is missing or the app is not enabled.
		bool bEnabled = CrossPromotionApps.instance != null && CrossPromotionApps.instance.IsCrossPromotionEnabled(m_AppIdentifier);

		// Deactivating here stops later callbacks, yet the event below is still raised in this
		// same call.
		this.gameObject.SetActive(bEnabled);
		
		// if this button is actuall active
		if (bEnabled)
		{
			ZEventSystem.Raise(new ShowEvent());
		}
		else
		{
			// not active so we need to fire a deactivate event
			ZEventSystem.Raise(new HideEvent());
		}
	}
}
