/*
 * Shows or hides the title animation object as the menu moves between the title screen and the
 * photo booth, reacting to two events received through ZEventSystem.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainMenu : MonoBehaviour
{
	public GameObject m_TitleAnim;

	void OnEnable()
	{
		ZEventSystem.AddListener<TitleToPhotoBoothEvent> (OnTitleToPhotoBoothEvent);
		ZEventSystem.AddListener<PhotoBoothToTitleEvent> (OnPhotoBoothToTitleEvent);
	}

	/// <summary>
	/// Removing both listeners mirrors OnEnable, so a disabled menu stops receiving either event
	/// until it is enabled again.
	/// </summary>
	void OnDisable()
	{
		ZEventSystem.RemoveListener<TitleToPhotoBoothEvent> (OnTitleToPhotoBoothEvent);
		ZEventSystem.RemoveListener<PhotoBoothToTitleEvent> (OnPhotoBoothToTitleEvent);
	}

	void OnTitleToPhotoBoothEvent (TitleToPhotoBoothEvent e)
	{
		// With no title animation assigned, either event does nothing.
		if (m_TitleAnim != null) {
			m_TitleAnim.SetActive (false);
		}
	}

	void OnPhotoBoothToTitleEvent (PhotoBoothToTitleEvent e)
	{
		if (m_TitleAnim != null) {
			m_TitleAnim.SetActive (true);
		}
	}
}
