using UnityEngine;

/// <summary>
/// Destroys game objects.
/// </summary>
public static class ZDestroy
{
	/// <summary>
	/// Destroys the object with its components and children.
	/// </summary>
	public static void Destroy(GameObject go)
	{
		Object.Destroy(go);
	}
}
