using UnityEngine;

/// <summary>
/// Builds its prefab on demand and removes it again, e.g. the low-moves alert. Build with no parent
/// builds under this object; Clear destroys what was built last.
/// </summary>
public class UIPrefabHelper : MonoBehaviour
{
	public GameObject m_Prefab;

	private GameObject m_Instance;

	/// <summary>
	/// With bWorldPositionStays the copy keeps its world position when parented, else its local one.
	/// </summary>
	public GameObject Build(Transform parent, bool bWorldPositionStays)
	{
		m_Instance = Prefabber.Build(m_Prefab, parent != null ? parent : transform, bWorldPositionStays);
		return m_Instance;
	}

	public void Clear()
	{
		if (m_Instance != null)
		{
			ZDestroy.Destroy(m_Instance);
			m_Instance = null;
		}
	}
}
