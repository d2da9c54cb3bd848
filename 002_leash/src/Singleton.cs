using UnityEngine;

/// <summary>
/// Interface for de-initializing classes derived from Singleton and SingletonMonobehaviour.
/// </summary>
public interface ISingleton
{
	/// <summary>
	/// Method to destroy the singleton(s).
	/// </summary>
	void DestroySingleton();
}

/// <summary>
/// This interface if used to tag Singleton components as singleton objects that are class instances or game objects.
/// </summary>
internal interface ISingletonMonoBehaviour
{
    /// <summary>
    /// True to indicate a singleton class is attached to a game object at runtime, false to indicate the instance is non-runtime, aka created via reflection.
    /// </summary>
    bool isSingletonObject { get; }
}
