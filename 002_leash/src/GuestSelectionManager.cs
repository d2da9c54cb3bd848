/*
 * Shows a guest-selection menu built from a prefab and turns its UI messages into a
 * GuestSelectionFinishedEvent. The UIMessageEvent listener is active only while the menu is shown:
 * ShowMenu adds it, HideMenu destroys the menu and removes it. A "cancel" command reports failure.
 */
using UnityEngine;

public class LoadedLevelSetChanged: ZGameEvent {}

public class GuestSelectionFinishedEvent: ZGameEvent {
	public GuestSelectionFinishedEvent(bool bSuccess, string sSelection = null) {
		success = bSuccess;
		selection = sSelection;
	}

	public bool success{ get; private set; }
	public string selection{ get; private set; }
}

public class GuestSelection:MonoBehaviour {
	public GameObject m_GuestSelectionPrefab;

	private GameObject m_guestSelectionObject;

	void Start () {
	}
	
	void Update () {
	
		
	}

	public void ShowMenu(){
		m_guestSelectionObject = UIPrefabber.Build(m_GuestSelectionPrefab, null);
		ZEventSystem.AddListener<UIMessageEvent>(OnUIMessageEvent);

	}

	public void HideMenu(){
		if(m_guestSelectionObject != null){
			ZDestroy.Destroy(m_guestSelectionObject);
			m_guestSelectionObject = null;
		}
		ZEventSystem.RemoveListener<UIMessageEvent>(OnUIMessageEvent);
	}


	void OnEnable() {
		// Re-subscribes only while a menu still exists, so enabling the component after HideMenu
		// does not resume listening.
		if(m_guestSelectionObject != null){
			ZEventSystem.AddListener<UIMessageEvent>(OnUIMessageEvent);
		}
	}

	void OnDisable() {
		ZEventSystem.RemoveListener<UIMessageEvent>(OnUIMessageEvent);
	}

	void OnUIMessageEvent(UIMessageEvent e){
		switch(e.command){
		case "cancel":
			ZEventSystem.Raise(new GuestSelectionFinishedEvent(false));
			break;
		// Every other command counts as a successful pick and is passed on unchanged as the
		// selection string.
		default:
			ZEventSystem.Raise(new GuestSelectionFinishedEvent(true, e.command));
			break;
		}
	}
}
