using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Finds animators by the identifier they registered under.
/// </summary>
public class AnimatorManager : Singleton<AnimatorManager>
{
	public static AnimatorManager get
	{
		get { return Instance; }
	}

	private Dictionary<string, Animator> m_Animators = new Dictionary<string, Animator>();

	/// <summary>
	/// A later animator with the same identifier takes its place.
	/// </summary>
	public void RegisterAnimator(string identifier, Animator animator)
	{
		m_Animators[identifier] = animator;
	}

	/// <summary>
	/// Only removes the identifier while it still names this animator.
	/// </summary>
	public void UnregisterAnimator(string identifier, Animator animator)
	{
		Animator registered;
		if (m_Animators.TryGetValue(identifier, out registered) && ReferenceEquals(registered, animator))
		{
			m_Animators.Remove(identifier);
		}
	}

	/// <summary>
	/// Null when nothing is registered under the identifier.
	/// </summary>
	public Animator GetAnimator(string identifier)
	{
		Animator animator;
		m_Animators.TryGetValue(identifier, out animator);
		return animator;
	}
}
