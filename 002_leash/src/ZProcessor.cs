using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Runs the registered callbacks once a frame from Update. The game adds this component to its
/// own object on Awake. Registrations are static, so they outlive any one component.
/// </summary>
public class ZProcessor : MonoBehaviour
{
	public delegate void Delegate();

	static List<Delegate> ms_oDelegates = new List<Delegate>();

	/// <summary>
	/// A callback equal to one already registered is not added again.
	/// </summary>
	public static void Register( Delegate oDelegate )
	{
		if( !ms_oDelegates.Contains(oDelegate) )
		{
			ms_oDelegates.Add(oDelegate);
		}
	}

	/// <summary>
	/// Removes by delegate equality (same method and target), so a fresh delegate for the same
	/// method removes the registered one.
	/// </summary>
	public static void Unregister( Delegate oDelegate )
	{
		ms_oDelegates.Remove(oDelegate);
	}

	/// <summary>
	/// Runs a copy, so a callback may unregister itself or register others; those take effect next
	/// frame.
	/// </summary>
	void Update()
	{
		foreach( Delegate oDelegate in ms_oDelegates.ToArray() )
		{
			oDelegate();
		}
	}
}
