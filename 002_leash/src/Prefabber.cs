using UnityEngine;

/// <summary>
/// Builds game objects from prefabs.
/// </summary>
public static class Prefabber
{
	/// <summary>
	/// A copy of the prefab under parent, or at the top when parent is null. With
	/// bWorldPositionStays the copy keeps its world position when parented, else its local one.
	/// </summary>
	public static GameObject Build(GameObject prefab, Transform parent, bool bWorldPositionStays)
	{
		GameObject go = Object.Instantiate(prefab);
		if (parent != null)
		{
			go.transform.SetParent(parent, bWorldPositionStays);
		}
		return go;
	}
}
