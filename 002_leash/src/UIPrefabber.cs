using UnityEngine;

/// <summary>
/// Builds UI objects from prefabs.
/// </summary>
public static class UIPrefabber
{
	/// <summary>
	/// A copy of the prefab under parent, keeping its local placement, or at the top when parent is
	/// null.
	/// </summary>
	public static GameObject Build(GameObject prefab, Transform parent)
	{
		return Prefabber.Build(prefab, parent, false);
	}
}
